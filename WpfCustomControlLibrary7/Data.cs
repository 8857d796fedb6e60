/*
 * Holds a single status string, the item type of the status lists.
 */
namespace WpfCustomControlLibrary7
{
    public class Data
    {
        public string Status { get; set; }
    }
}
