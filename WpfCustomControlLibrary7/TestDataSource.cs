using System.Collections.ObjectModel;

namespace WpfCustomControlLibrary7
{
    /// <summary>
    /// Supplies the status choices for a combo box field. Each entry is a Data object so that a
    /// binding can read its Status text.
    /// </summary>
    public class TestDataSource
    {
        /// <summary>
        /// Observable collection to display the combo box items
        /// </summary>
        public ObservableCollection<Data> Status
        {
            get;
            set;
        }
        /// <summary>
        /// Calls the method to add items to the combo box
        /// </summary>
        public TestDataSource()
        {
            StatusInfo();

        }
        /// <summary>
        /// Builds a fresh collection and assigns it in one step. Anything bound to Status sees one
        /// property change, not one per added item.
        /// </summary>
        private void StatusInfo()
        {
            ObservableCollection<Data> status = new ObservableCollection<Data>();
            status.Add(new Data { Status = "Active" });
            status.Add(new Data { Status = "InActive" });
            Status = status;
        }
    }
}
