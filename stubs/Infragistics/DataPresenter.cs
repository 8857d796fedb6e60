// Stand-in for Infragistics' WPF data grid and combo editor, which no registry here serves:
// the data grid, which shows a DataTable in its context through its first field layout.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows.DataPresenter
{
    public class XamDataGrid : ContentControl
    {
        public XamDataGrid()
        {
            FieldLayouts = new FieldLayoutCollection(this);
            DataContextChanged += OnDataContextChanged;
        }

        public FieldLayoutCollection FieldLayouts { get; private set; }

        /// <summary>
        /// The cell whose content last got keyboard focus.
        /// </summary>
        public Cell ActiveCell { get; internal set; }

        /// <summary>
        /// Shows a header of the field names, then one row per DataRow with one cell per field.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DataTable table = DataContext as DataTable;
            if (table == null || FieldLayouts.Count == 0)
            {
                return;
            }
            FieldLayout layout = FieldLayouts[0];
            StackPanel lines = new StackPanel();
            StackPanel header = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (Field field in layout.Fields)
            {
                header.Children.Add(new TextBlock { Text = field.Name, Width = field.Width.Value });
            }
            lines.Children.Add(header);
            foreach (DataRow row in table.Rows)
            {
                StackPanel line = new StackPanel { Orientation = Orientation.Horizontal };
                foreach (Cell cell in new DataRecord(layout, row).Cells)
                {
                    line.Children.Add(new CellValuePresenter(cell));
                }
                lines.Children.Add(line);
            }
            Content = lines;
            // The cells' command buttons asked their commands before they joined the tree, so they
            // ask again once they have.
            CommandManager.InvalidateRequerySuggested();
        }
    }

    public class FieldLayoutCollection : Collection<FieldLayout>
    {
        private readonly XamDataGrid owner;

        internal FieldLayoutCollection(XamDataGrid owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, FieldLayout item)
        {
            item.DataPresenter = owner;
            base.InsertItem(index, item);
        }
    }

    public class FieldLayout
    {
        public FieldLayout()
        {
            Fields = new List<Field>();
        }

        public List<Field> Fields { get; private set; }

        public XamDataGrid DataPresenter { get; internal set; }
    }

    public class Field
    {
        public Field(string name)
        {
            Name = name;
            Settings = new FieldSettings();
        }

        public string Name { get; private set; }

        public FieldLength Width { get; set; }

        public FieldSettings Settings { get; private set; }
    }

    public class FieldSettings
    {
        public FieldSettings()
        {
            AllowEdit = true;
        }

        public Style CellValuePresenterStyle { get; set; }

        public bool AllowEdit { get; set; }
    }

    public struct FieldLength
    {
        public FieldLength(double value)
            : this()
        {
            Value = value;
        }

        public double Value { get; private set; }
    }

    /// <summary>
    /// One DataRow seen through a field layout: one cell per field, in field order.
    /// </summary>
    public class DataRecord
    {
        internal DataRecord(FieldLayout layout, DataRow row)
        {
            FieldLayout = layout;
            Row = row;
            Cells = new List<Cell>();
            foreach (Field field in layout.Fields)
            {
                Cells.Add(new Cell(field, this));
            }
        }

        internal FieldLayout FieldLayout { get; private set; }

        internal DataRow Row { get; private set; }

        public List<Cell> Cells { get; private set; }
    }

    public class Cell
    {
        internal Cell(Field field, DataRecord record)
        {
            Field = field;
            Record = record;
        }

        public Field Field { get; private set; }

        public DataRecord Record { get; private set; }

        /// <summary>
        /// Reads and writes the row's column named like the field; a field that does not allow
        /// editing keeps its value.
        /// </summary>
        public object Value
        {
            get { return Record.Row[Field.Name]; }
            set
            {
                if (Field.Settings.AllowEdit)
                {
                    Record.Row[Field.Name] = value;
                }
            }
        }
    }

    /// <summary>
    /// Shows one cell with its field's style. Its Value is the cell's Value, and focus within it
    /// makes its cell the grid's active cell.
    /// </summary>
    public class CellValuePresenter : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(CellValuePresenter),
                new PropertyMetadata(OnValueChanged));

        private readonly Cell cell;

        internal CellValuePresenter(Cell cell)
        {
            Width = cell.Field.Width.Value;
            Style = cell.Field.Settings.CellValuePresenterStyle;
            Value = cell.Value;
            this.cell = cell;
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            CellValuePresenter presenter = (CellValuePresenter)target;
            if (presenter.cell != null)
            {
                presenter.cell.Value = e.NewValue;
            }
        }

        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnPreviewGotKeyboardFocus(e);
            cell.Record.FieldLayout.DataPresenter.ActiveCell = cell;
        }
    }

    /// <summary>
    /// Named in the library's ClickCommand delegate only.
    /// </summary>
    public class VirtualizingDataRecordCellPanel
    {
    }
}
