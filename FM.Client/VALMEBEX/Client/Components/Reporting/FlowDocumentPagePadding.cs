/*
 * Keeps a FlowDocument's PagePadding at the value set through the attached PagePadding property.
 * Setting the attached value copies it into FlowDocument.PagePadding and subscribes
 * PaddingChanged, which writes the attached value back whenever PagePadding changes afterwards.
 * The handler is removed around the callback's own write, so that write does not trigger it and
 * each document keeps only one subscription. Targets that are not FlowDocuments are ignored.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;

namespace VALMEBEX.Client.Components.Reporting
{
    public static class FlowDocumentPagePadding
    {
        /// <summary>
        /// The default of NegativeInfinity is never written to a document, because the callback
        /// runs only when a value is actually set.
        /// </summary>
        public static readonly DependencyProperty PagePaddingProperty = DependencyProperty.RegisterAttached("PagePadding",
            typeof(Thickness), typeof(FlowDocumentPagePadding),
            new UIPropertyMetadata(new Thickness(Double.NegativeInfinity),
                delegate(DependencyObject o, DependencyPropertyChangedEventArgs args)
                {
                    var d = o as FlowDocument;
                    if (d == null) return;

                    var padding = DependencyPropertyDescriptor.FromProperty(FlowDocument.PagePaddingProperty, typeof(FlowDocument));
                    padding.RemoveValueChanged(d, PaddingChanged);
                    d.PagePadding = (Thickness)args.NewValue;
                    padding.AddValueChanged(d, PaddingChanged);
                }));

        public static Thickness GetPagePadding(DependencyObject obj) => (Thickness)obj.GetValue(PagePaddingProperty);

        public static void SetPagePadding(DependencyObject obj, Thickness value) => obj.SetValue(PagePaddingProperty, value);

        public static void PaddingChanged(object s, EventArgs e) => ((FlowDocument)s).PagePadding = GetPagePadding(s as DependencyObject);
    }
}
