using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Infragistics.Windows.DataPresenter;
using System.Data;
using System.ComponentModel;
using System.Windows.Media.Converters;
using Infragistics.Controls.Editors;

namespace WpfCustomControlLibrary7
{
    /// <summary>
    /// Carries the full row values, plus for status picks the previous and current choice. Submit
    /// events set only RowInfo, so PrevValue and CurrentValue stay null there.
    /// </summary>
    public class CustomRoutedEventArgs : RoutedEventArgs
    {
        private List<object> list;
        public string prevValue;
        public string currentValue;
        public CustomRoutedEventArgs()
        {
        }
        public CustomRoutedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }
        public CustomRoutedEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }
        /// <summary>
        /// Holds the cell values of the active record in field order.
        /// </summary>
        public List<object> RowInfo
        {
            get { return list; }
            set { list = value; }
        }
        public string PrevValue
        {
            get { return prevValue; }
            set { prevValue = value; }
        }
        public string CurrentValue
        {
            get { return currentValue; }
            set { currentValue = value; }
        }
    }

    //column info class
    public class ColumnInfo
    {
        public string Name
        {
            get;
            set;
        }

        public DisplayType Type
        {
            get;
            set;
        }
        /// <summary>
        /// Marks the column as needed in the subscription list that the timer tick builds.
        /// </summary>
        public bool IsRequiredforSubscription
        {
            get;
            set;
        }
        public ObservableCollection<string> ComboData
        {
            get;
            set;
        }

        private Brush color = Brushes.Black;
        public Brush BorderColor
        {
            get { return color; }
            set { color = value; }
        }

        

        /// <summary>
        /// This default of 10 applies unless Value is set.
        /// </summary>
        private object cellValue = 10;
        public object Value
        {
            get { return cellValue; }
            set { cellValue = value; }
        }

    

        public ColumnInfo()
        {
        }

        /// <summary>
        /// constructor name type and Cell info
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="cellInfo"></param>
        public ColumnInfo(string name, DisplayType type, CellInfo cellInfo, bool isRequiredforSubscription)
        {
            //assign parameter value to member
            Name = name;
            Type = type;
            // cellInfo must not be null; only its border colour is copied.
            BorderColor = cellInfo.BorderColor;
            IsRequiredforSubscription = isRequiredforSubscription;
        }

        /// <summary>
        /// constructor with parameter name and type
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public ColumnInfo(string name, DisplayType type)
        {
            Name = name; 
            Type = type; 
        }

        /// <summary>
        /// constructor with name and type and combodata
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="comboData"></param>
        public ColumnInfo(string name, DisplayType type, ObservableCollection<string> comboData)
        {
            Name = name; 
            Type = type; 
            ComboData = comboData; 
        }
    }

    //cell info class
    public class CellInfo
    {
        private Brush color = Brushes.Black;
        public Brush BorderColor
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// constructor with parameter color
        /// assign color to member
        /// </summary>
        /// <param name="color"></param>
        public CellInfo(Brush color)
        {
            BorderColor = color;
        }
    }

    //class with cell value
    public class CellData : INotifyPropertyChanged
    {
        //cellvalue
        private object cellValue
        {
            get;
            set;
        }

        /// <summary>
        /// Raises a change notification so bound cell styles restyle when the colour changes.
        /// </summary>
        public Brush BorderColor
        {
            get { return color; }
            set
            {
                color = value;
                RaisePropertyChanged("BorderColor");
            }
        }
        private Brush color;
        public object Value
        {
            get { return cellValue; }
            set { cellValue = value; RaisePropertyChanged("Value");}
        }

        //warning
        private ErrorType warning
        {
            get;
            set;
        }
        
        /// <summary>
        /// The warning level drives how a cell is shown, and setting it notifies bindings.
        /// </summary>
        public ErrorType Warning
        {
            get { return warning; }
            set { warning = value; RaisePropertyChanged("Warning"); }
        }

        //propertychanged event
        public event PropertyChangedEventHandler PropertyChanged;

        public CellData()
        {
        }

        /// <summary>
        /// constructor with parameters value
        /// assign value to member
        /// </summary>
        /// <param name="value"></param>
        public CellData( object value)
        {
            Value = value;
        }

        public CellData(Brush borderColor)
        {
            BorderColor = borderColor;
        }

        public CellData(Brush borderColor,object value,ErrorType errorType)
        {
            BorderColor = borderColor;
            Value = value;
            Warning = errorType;
        }

        /// <summary>
        /// The handler is read before the call, so nothing is raised when no one is listening.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        //ErrorType enum
        public enum ErrorType
        {
            /// <summary>
            /// Normal is the zero value, so a CellData built without a warning reports Normal.
            /// </summary>
            Normal,
            Warning,
            HighValue,
            LowValue,
            UnHealthy
        }
    }

    //class with row values
    public class RowInfo
    {
        //List with type CellData
        public List<CellData> rowData = new List<CellData>();
    }

    //**************************************************************
    //Custom Selection
    //**************************************************************
    //class that derived from defaultgrid
    [TemplatePart(Name = "TestXamData1", Type = typeof(XamDataGrid))]
    public class CustomControl1 : XamDataGrid
    {
        //Command to bind onsave event
        private static RoutedCommand _submitCommand;
        // Event handlers registered for the combobox current value
        private static RoutedCommand _selectionCommand;

        //XamDataGrid
        private XamDataGrid Body;

        /// <summary>
        /// Holds the status choices for the combo column. The Status column gets this same
        /// collection instance, so items added here appear in that column.
        /// </summary>
        public ObservableCollection<string> StatusList
        {
            get { return statusList; }
            set { statusList = value; }
        }
        public ObservableCollection<string> statusList = new ObservableCollection<string>();
        //object is set as a list
        public List<object> list = new List<object>();


        /// <summary>
        /// member declaration for datatable and datarow
        /// </summary>
        /// 
        private DataTable dt = new DataTable();
        private DataRow dr;

        //fieldlayouts
        public FieldLayout fieldLayout = new FieldLayout();


        /// <summary>
        /// Event raised when the control is changed with parameter type CustomEventHandler
        /// </summary>
        public delegate void CustomEventHandler(object sender, CustomRoutedEventArgs e);


        /// <summary>
        /// Event declaration for submit which will be used in the entry point -- submitted event
        /// </summary>
        public event CustomEventHandler Submitted
        {
            add { this.AddHandler(SubmitEvent, value); }
            remove { this.RemoveHandler(SubmitEvent, value); }
        }
        public static readonly RoutedEvent SubmitEvent =
                EventManager.RegisterRoutedEvent("Submitted", RoutingStrategy.Bubble, typeof(CustomEventHandler), typeof(CustomControl1));


        /// <summary>
        /// Event declaration for combobox selection -- Selected event
        /// </summary>
        public event CustomEventHandler Selected
        {
            add { this.AddHandler(SelectedEvent, value); }
            remove { this.RemoveHandler(SelectedEvent, value); }
        }
        //combobox selection 
        public static readonly RoutedEvent SelectedEvent =
             EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(CustomEventHandler), typeof(CustomControl1));

       

        //Submit event  --used in the generic.xaml.cs to raise submit event
        public void RaiseSubmitEvent(List<object> obj, object fieldName)
        {
            CustomRoutedEventArgs args = new CustomRoutedEventArgs(SubmitEvent);

            args.RowInfo = obj;//binding a property of CustomerRoutedEventArgs  to the propery of Collection<object>
          
            RaiseEvent(args);
        }

        //combobox selection event  --used in the generic.xaml.cs to raise combobox selection event
        public void RaiseSelectionEvent(List<object> list, string selectedValue)
        {
            // The old value moves only when the pick differs from the current one. Picking
            // "Active", then "InActive", then "InActive" again reports the previous value as
            // "Active" both times.
            if(selectedValue!=CMBSelectedValue)
                CMBOldSelectedValue=CMBSelectedValue;
            CMBSelectedValue = selectedValue;
            CustomRoutedEventArgs args = new CustomRoutedEventArgs(SelectedEvent);

            //binding a property of CustomerRoutedEventArgs  to the propery of Collection<object>
            args.RowInfo = list;
            args.CurrentValue = CMBSelectedValue;
            args.PrevValue = CMBOldSelectedValue;
            RaiseEvent(args);
        }


        /// <summary>
        /// This is an attached property whose value is a command. Setting it on a XamComboEditor
        /// makes each selection change execute that command with the selected item.
        /// </summary>
        public static DependencyProperty SelectionChangedProperty =

                                    DependencyProperty.RegisterAttached(
                                    "SelectionChanged", typeof(ICommand), typeof(CustomControl1),
                                    new UIPropertyMetadata(SelectedItemChanged));


        public void OnButtonClick(object sender)
        {
        }

        public static void SetSelectionChanged(DependencyObject target, ICommand value)
        {
            target.SetValue(SelectionChangedProperty, value);
        }


        /// <summary>
        /// combobox selection as delegate
        /// </summary>
        /// <param name="SenderCell"></param>
        public delegate void ClickCommand(VirtualizingDataRecordCellPanel SenderCell);


        private string cmbSelectedValue;
        public string CMBSelectedValue
        {
            get { return cmbSelectedValue; }
            set { cmbSelectedValue = value; }
        }
        private string cmbOldSelectedValue;
        public string CMBOldSelectedValue
        {
            get { return cmbOldSelectedValue; }
            set { cmbOldSelectedValue = value; }
        }
        //selectedItemChanged event for xamcomboedit
        private static void SelectedItemChanged(DependencyObject target,
             DependencyPropertyChangedEventArgs e)
        {
            XamComboEditor control = target as XamComboEditor;
            if (control == null)
            {
                throw new InvalidOperationException(
                                        "This behavior can be attached to Selector item only.");
            }
            // The handler is wired on a change from null to a command and unwired on a change back to
            // null. Changing it to another command reuses the existing handler, which reads the
            // current value on every selection.
            if (e.NewValue != null && e.OldValue == null)
            {
                control.SelectionChanged += element_SelectionChanged;
            }
            else if (e.NewValue == null && e.OldValue != null)
            {
                control.SelectionChanged -= element_SelectionChanged;
            }
        }

        //selectionchanged event
        private static void element_SelectionChanged(object sender, EventArgs e)
        {
            XamComboEditor control = sender as XamComboEditor;
            // The command is read at selection time, so it always matches the property's current
            // value.
            ICommand command = (ICommand)control.GetValue(SelectionChangedProperty);
            command.Execute(control.SelectedItem);

        }

      

        //declaring the submit and combobox selection command as get
        public static RoutedCommand SubmitCommand
        {
            get { return _submitCommand; }
        }

        public static RoutedCommand SelectionCommand
        {
            get { return _selectionCommand; }
        }


        /// <summary>
        /// submitcommand as command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnSubmitCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // Submitting relies on an active cell, because its record supplies the row values; with
            // none, nothing is submitted.
            CustomControl1 control = sender as CustomControl1;
            if (control != null && control.fieldLayout.DataPresenter.ActiveCell != null)
            {
                List<object> tempList = new List<object>();
                // Values are collected in cell order, which matches the field order built in Load.
                for (int i = 0; i < control.fieldLayout.DataPresenter.ActiveCell.Record.Cells.Count; i++)
                {
                    tempList.Add(control.fieldLayout.DataPresenter.ActiveCell.Record.Cells[i].Value);
                }
                // The field of the active cell is passed along but is not placed on the event
                // args.
                object fieldName = control.fieldLayout.DataPresenter.ActiveCell.Field;

                control.RaiseSubmitEvent(tempList, fieldName);
            }
        }


        /// <summary>
        /// combobox selection as command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnSelectionCommand(object sender, ExecutedRoutedEventArgs e)
        {
            CustomControl1 control = sender as CustomControl1;
            // The active cell's record supplies the row values; with none, nothing is raised.
            if (control == null || control.fieldLayout.DataPresenter.ActiveCell == null)
            {
                return;
            }
            List<object> tempList = new List<object>();
            for (int i = 0; i < control.fieldLayout.DataPresenter.ActiveCell.Record.Cells.Count; i++)
            {
                tempList.Add(control.fieldLayout.DataPresenter.ActiveCell.Record.Cells[i].Value);

            }
            string selectedValue;
            // The command parameter must be a Data item, as in TestDataSource. Its Status text
            // becomes the new selection.
            selectedValue = ((Data)(e.Parameter)).Status.ToString();
            if (control != null)
            {
                control.RaiseSelectionEvent(tempList, selectedValue);
            }
        }

        /// <summary>
        /// on loading template parts
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The status items must exist before Load, because the Status column takes this
            // collection when it is built.
            LoadStatus();
            base.OnApplyTemplate();

            //binding the Datagrid template part to the xamDatagrid 
            Body = Template.FindName("TestXamData1", this) as XamDataGrid;

            //load grid
            Load();

            //Adding the fieldlayout to the xamdata grid
            Body.FieldLayouts.Add(fieldLayout);

            //pass data table to the xamdatagrid
            Body.DataContext = dt;

            // This starts a one-shot timer that marks a column for subscription after the delay.
            StartSubscriptionTimer();
        }

        private void LoadStatus()
        {
            StatusList.Add("Active");
            StatusList.Add("InActive");
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            // This needs at least five columns, and index 4 is the Value column as built in
            // GetColumnInfo.
            Columns[4].IsRequiredforSubscription = true;
            list = new List<object>();
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].IsRequiredforSubscription==true)
                {
                    list.Add(Columns[i].Name);
                }
            }
            // Stopping here makes the tick run once.
            timer.Stop();
        }

        private System.Windows.Threading.DispatcherTimer timer;

        private void StartSubscriptionTimer()
        {
            timer = new System.Windows.Threading.DispatcherTimer();
            // The delay is 5 seconds (hours, minutes, seconds).
            timer.Interval = new TimeSpan(0, 0, 5);
            timer.Tick += timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// The column order set here is the cell order that every row in GetRowInfo must follow:
        /// Name, Description, SRLoLimit, Status, Value.
        /// </summary>
        private ObservableCollection<ColumnInfo> GetColumnInfo()
        {
            ObservableCollection<ColumnInfo> columns = new ObservableCollection<ColumnInfo>();

            ColumnInfo name, description, srlolimit, status,value;

            // Only the Name column is built with a cell border colour and an explicit subscription
            // flag of false.
            name = new ColumnInfo("Name", DisplayType.TextBlock, new CellInfo(Brushes.Purple),false); // creating instance for the 

            //class Column info to set the column name as Name to the Name control and css for Name control
            description = new ColumnInfo("Description", DisplayType.TextBlock);
            srlolimit = new ColumnInfo("SRLoLimit", DisplayType.Button);
            status = new ColumnInfo("Status", DisplayType.ComboBox, StatusList);// to set css for combo box field
            value = new ColumnInfo("Value", DisplayType.TextBox);
            columns.Add(name); //setting the column name and it's css
            columns.Add(description);
            columns.Add(srlolimit);
            columns.Add(status);
            columns.Add(value);
            return columns;
        }

        /// <summary>
        /// Builds sample rows. Each row needs at least as many cells as there are columns, because
        /// Load reads rowData by column index.
        /// </summary>
        private ObservableCollection<RowInfo> GetRowInfo(ObservableCollection<ColumnInfo> columns)
        {
            ObservableCollection<RowInfo> rows = new ObservableCollection<RowInfo>();
            RowInfo result = new RowInfo();

            // Orange border and warning level mark the sample cells as flagged.
            result.rowData.Add(new CellData(Brushes.Orange,"CV001",CellData.ErrorType.Warning));
            result.rowData.Add(new CellData("Sample Description CV001"));
            result.rowData.Add(new CellData("0"));
            result.rowData.Add(new CellData("Active"));
            result.rowData.Add(new CellData(Brushes.Orange, "100",CellData.ErrorType.Warning));

            rows.Add(result);

            RowInfo result1 = new RowInfo();
            for (int i = 0; i < columns.Count; i++)
            {
                result1.rowData.Add(new CellData(Brushes.OrangeRed,"CV002",CellData.ErrorType.Normal));
                result1.rowData.Add(new CellData(Brushes.Green,"Sample Description CV002",CellData.ErrorType.Normal));
                result1.rowData.Add(new CellData("2"));
                result1.rowData.Add(new CellData("InActive"));
                result1.rowData.Add(new CellData(Brushes.Orange, "200",CellData.ErrorType.Warning));
            }

            rows.Add(result1);

            RowInfo result2 = new RowInfo();
            for (int i = 0; i < columns.Count; i++)
            {
                result2.rowData.Add(new CellData(Brushes.OrangeRed, "CV002",CellData.ErrorType.Normal));
                result2.rowData.Add(new CellData(Brushes.Green, "Sample Description CV002", CellData.ErrorType.Normal));
                result2.rowData.Add(new CellData("2"));
                result2.rowData.Add(new CellData("InActive"));
                result2.rowData.Add(new CellData("200"));
            }
            rows.Add(result2);

            RowInfo result3 = new RowInfo();
            for (int i = 0; i < columns.Count; i++)
            {
                result3.rowData.Add(new CellData(Brushes.OrangeRed, "CV002",CellData.ErrorType.HighValue));
                result3.rowData.Add(new CellData(Brushes.Green, "Sample Description CV002", CellData.ErrorType.Normal));
                result3.rowData.Add(new CellData("2"));
                result3.rowData.Add(new CellData("InActive"));
                result3.rowData.Add(new CellData("200"));
            }
            rows.Add(result3);

            RowInfo result4 = new RowInfo();
            for (int i = 0; i < columns.Count; i++)
            {
                result4.rowData.Add(new CellData(Brushes.OrangeRed, "CV002", CellData.ErrorType.Normal));
                result4.rowData.Add(new CellData(Brushes.Green, "Sample Description CV002", CellData.ErrorType.Normal));
                result4.rowData.Add(new CellData("2"));
                result4.rowData.Add(new CellData("InActive"));
                result4.rowData.Add(new CellData("200"));
            }
            rows.Add(result4);
            RowInfo result5 = new RowInfo();
            for (int i = 0; i < columns.Count; i++)
            {
                result5.rowData.Add(new CellData(Brushes.OrangeRed, "CV002",CellData.ErrorType.UnHealthy));
                result5.rowData.Add(new CellData(Brushes.Green, "Sample Description CV002", CellData.ErrorType.Normal));
                result5.rowData.Add(new CellData("2"));
                result5.rowData.Add(new CellData("InActive"));
                result5.rowData.Add(new CellData("200"));
            }
            rows.Add(result5);

            RowInfo result6 = new RowInfo();
            for (int i = 0; i < columns.Count; i++)
            {
                result6.rowData.Add(new CellData(Brushes.OrangeRed, "CV002",CellData.ErrorType.Warning));
                result6.rowData.Add(new CellData(Brushes.Green, "Sample Description CV002", CellData.ErrorType.Normal));
                result6.rowData.Add(new CellData("2"));
                result6.rowData.Add(new CellData("InActive"));
                result6.rowData.Add(new CellData("200"));
            }
            rows.Add(result6);

            RowInfo result7 = new RowInfo();
            for (int i = 0; i < columns.Count; i++)
            {
                result7.rowData.Add(new CellData(Brushes.OrangeRed, "CV002", CellData.ErrorType.Normal));
                result7.rowData.Add(new CellData(Brushes.Green, "Sample Description CV002", CellData.ErrorType.Normal));
                result7.rowData.Add(new CellData("2"));
                result7.rowData.Add(new CellData("InActive"));
                result7.rowData.Add(new CellData("200"));
            }
            rows.Add(result7);

            return rows;
        }

        /// <summary>
        /// Body must already be found from the template, because style lookups go through it. Each
        /// call adds columns and fields again to the same table and layout.
        /// </summary>
        public void Load()
        {
            //get columninfo
            Columns = GetColumnInfo();

            //get rowinfo with columninfo
            Rows = GetRowInfo(Columns);

            //loop through collection
            foreach (ColumnInfo column in Columns)
            {
                //name as key for datacolumn
                dt.Columns.Add(column.Name);

                //column values added to fieldlayout
                Field field = new Field(column.Name);
                // Every column is 100 units wide.
                field.Width = new FieldLength(100);

                //condition for textbox
                if (column.Type == DisplayType.TextBox)
                {
                    // FindResource throws when the key is missing, so these style keys must exist
                    // in the grid's resources.
                    field.Settings.CellValuePresenterStyle = Body.FindResource("TextCellStyle") as Style;
                    //condition for button
                }
                else if (column.Type == DisplayType.Button)
                {
                    field.Settings.CellValuePresenterStyle = Body.FindResource("buttonInCellStyle") as Style;
                }

                //condition for combobox
                else if (column.Type == DisplayType.ComboBox)
                {
                    field.Settings.CellValuePresenterStyle = Body.FindResource("comboInCellStyle1") as Style;

                }
                //condition for textblock
                else 
                {
                    field.Settings.CellValuePresenterStyle = Body.FindResource("TextBlockCellStyle1") as Style;
                    // Text block columns are read-only, and every other kind stays editable.
                    field.Settings.AllowEdit = false;
                }
                //add the field created for the fieldlayout. Each field accounts for each column
                fieldLayout.Fields.Add(field);
            }

            //loop through the rows
            foreach (RowInfo row in Rows)
            {
                //datarow assigned to result data table
                dr = dt.NewRow();
                // Cells map to columns by position: cell i fills the column named Columns[i].Name.
                for (int i = 0; i < Columns.Count; i++)
                {
                    //assigned rowdata to result
                    dr[Columns[i].Name] = row.rowData[i].Value;
                }
                //each row result added to the datatable
                dt.Rows.Add(dr);
            }
        }

        //dependacy property for columns 
        public ObservableCollection<ColumnInfo> Columns
        {
            get { return (ObservableCollection<ColumnInfo>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        //get set values for rows     
        public ObservableCollection<RowInfo> Rows
        {
            get { return (ObservableCollection<RowInfo>)GetValue(RowsProperty); }
            set { SetValue(RowsProperty, value); }
        }

        //dependency property to set column
        public static readonly DependencyProperty ColumnsProperty =
         DependencyProperty.Register("Columns", typeof(ObservableCollection<ColumnInfo>), typeof(CustomControl1), new UIPropertyMetadata(new ObservableCollection<ColumnInfo>()));

        //dependency property to set rows
        public static readonly DependencyProperty RowsProperty =
         DependencyProperty.Register("Rows", typeof(ObservableCollection<RowInfo>), typeof(CustomControl1), new UIPropertyMetadata(new ObservableCollection<RowInfo>()));

        //static custom control
        static CustomControl1()
        {
            //defaulting the style
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));

            // Class-level bindings route both commands to the static handlers for every instance.
            // Sender is the control that received the command.
            _submitCommand = new RoutedCommand("SubmitCommand", typeof(CustomControl1));
            CommandManager.RegisterClassCommandBinding(typeof(CustomControl1),
                new CommandBinding(_submitCommand, OnSubmitCommand));

            _selectionCommand = new RoutedCommand("SelectionCommand", typeof(CustomControl1));
            CommandManager.RegisterClassCommandBinding(typeof(CustomControl1),
                new CommandBinding(_selectionCommand, OnSelectionCommand));
            
           
        }

    }
}
