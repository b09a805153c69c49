namespace FM.HelperClasses
{
    /// <summary>
    /// A combo box entry: the data it stands for, the text shown and an optional tooltip.
    /// </summary>
    public class ComboBoxDataItem<T> where T : class
    {
        public ComboBoxDataItem(T data, string display, string tooltip = null)
        {
            Data = data;
            Display = display;
            Tooltip = tooltip;
        }

        public T Data { get; }

        public string Display { get; }

        public string Tooltip { get; }
    }
}
