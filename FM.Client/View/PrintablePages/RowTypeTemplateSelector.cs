/*
 * Picks the DataTemplate for each item of an AK journal printout by checking its runtime type. It
 * maps main headers, group headers, row headers, data rows and end-of-table rows to five settable
 * template properties.
 */
using System.Windows;
using System.Windows.Controls;
using FM.Common.DataModel;

namespace FM.Client.View.PrintablePages
{
    public class RowTypeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MainHeaderTemplate { get; set; }
        public DataTemplate GroupHeaderTemplate { get; set; }
        public DataTemplate RowHeaderTemplate { get; set; }
        public DataTemplate RowTemplate { get; set; }
        public DataTemplate EndOfTableTemplate { get; set; }

        /// <summary>
        /// The type checks run in order and the first match wins. If one printout type derives from
        /// another, the earlier check takes it. A matching item whose template property was never
        /// set gets null.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is AkJournalPrintoutDataMainHeader)
            {
                return MainHeaderTemplate;
            }

            if (item is AkJournalPrintoutDataGroupHeader)
            {
                return GroupHeaderTemplate;
            }

            if (item is AkJournalPrintoutDataRowHeader)
            {
                return RowHeaderTemplate;
            }

            if (item is AkJournalPrintoutDataRow)
            {
                return RowTemplate;
            }

            if (item is AkJournalPrintoutEndOfTableRow)
            {
                return EndOfTableTemplate;
            }

            // Items of any other type fall through to DataTemplateSelector's default, which
            // chooses no template.
            return base.SelectTemplate(item, container);
        }
    }
}
