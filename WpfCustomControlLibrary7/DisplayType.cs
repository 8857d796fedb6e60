namespace WpfCustomControlLibrary7
{
    /// <summary>
    /// The kind of cell a column shows. Load picks the column's cell style by it.
    /// </summary>
    public enum DisplayType
    {
        TextBox,
        Button,
        ComboBox,
        TextBlock
    }
}
