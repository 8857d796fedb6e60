/*
 * Listens for the grid control's Submitted and Selected events and copies each event's row data
 * and values into one RowInformation kept by the window. Both handlers write to the same instance,
 * so it always reflects the most recent event of either kind.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WpfCustomControlLibrary7;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared by both handlers, so each event overwrites the fields set by the last one instead
        /// of keeping a history.
        /// </summary>
        RowInformation rw = new RowInformation();
        public MainWindow()
        {
            InitializeComponent();
            // Subscribing must follow InitializeComponent, because that call creates the named
            // xamgrid element from the XAML.
            xamgrid.Submitted += new CustomControl1.CustomEventHandler(xamgrid_Submitted);
            xamgrid.Selected += new CustomControl1.CustomEventHandler(xamgrid_Selected);
        }

        /// <summary>
        /// This handler leaves PreviousValue alone, so after a submit it still holds the value from
        /// the last Selected event.
        /// </summary>
        void xamgrid_Submitted(object sender, CustomRoutedEventArgs e)
        {
            rw.CurrentValue = e.CurrentValue;
            rw.RowData = e.RowInfo;
            
        }

        void xamgrid_Selected(object sender, CustomRoutedEventArgs e)
        {
            rw.RowData = e.RowInfo;
            rw.CurrentValue = e.CurrentValue;
            rw.PreviousValue = e.PrevValue;
        }
    }

    /// <summary>
    /// A plain holder with no checks; RowData keeps the reference that was passed in.
    /// </summary>
    public class RowInformation
    {
        private List< object> m_RowData;
        private string m_currentValue;
        private string m_PreviousValue;
        public List<object> RowData
        {
            get
            {
                return m_RowData; 
            }
            set 
            { 
                m_RowData = value; 
            }
        }
        public string CurrentValue
        {
            get
            {
                return m_currentValue;
            }
            set
            {
                m_currentValue = value;
            }
        }
        public string PreviousValue
        {
            get
            {
                return m_PreviousValue;
            }
            set
            {
                m_PreviousValue = value;
            }
        }
    }

}
