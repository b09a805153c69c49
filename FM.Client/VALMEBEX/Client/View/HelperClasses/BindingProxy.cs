/*
 * Keeps any object in the Data dependency property of a Freezable, so XAML can hold a bound value
 * in a resource and let other bindings read it through Data.
 */
using System.Windows;

namespace VALMEBEX.Client.View.HelperClasses
{
    public class BindingProxy : Freezable
    {
        #region Overrides of Freezable

        /// <summary>
        /// Freezable needs this factory when it clones the object; it returns an empty proxy whose
        /// Data starts as null.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion

        /// <summary>
        /// Data
        /// </summary>
        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        /// <summary>
        /// Data
        /// </summary>
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
