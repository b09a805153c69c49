/*
 * Item types for combo boxes. ComboBoxElementItem is a plain settable record, ComboBoxValueItem
 * pairs a struct value with display and tooltip text, and ComboBoxDataItem wraps a class object
 * under a freshly generated sequential Guid value.
 */
using System;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class ComboBoxElementItem
    {
        public string Code { get; set; }
        public string Id { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }

    public class ComboBoxDataItem<T> : ComboBoxValueItem<Guid> where T : class
    {
        /// <summary>
        /// Each construction draws a new Guid, so two items wrapping the same data object still
        /// have different Values.
        /// </summary>
        public ComboBoxDataItem(T data, string display, string tooltip = null)
            : base(FM.Common.Utilities.SequentialGuid.NewGuid(), display, tooltip)
        {
            Data = data;
        }

        public T Data { get; }
    }

    public class ComboBoxValueItem<T> where T : struct
    {
        public ComboBoxValueItem(T value, string display, string tooltip = null)
        {
            Value = value;
            Display = display;
            Tooltip = tooltip;
        }

        public T Value { get; }

        public string Display { get; }

        public string Tooltip { get; }
    }
}
