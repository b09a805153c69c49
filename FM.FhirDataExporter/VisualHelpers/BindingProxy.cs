/*
 * Freezable that holds any object in its Data dependency property, so a value or binding placed in
 * resources can be read by elements that reference that resource.
 */
using System.Windows;

namespace FM.FhirDataExporter.VisualHelpers
{
    public class BindingProxy : Freezable
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        /// <summary>
        /// Freezable requires this factory for creating copies.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }
    }
}
