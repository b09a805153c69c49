/*
 * A clickable button that exposes an icon image; its click behaviour comes from ButtonBase and its
 * look from a style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace FM.FhirDataExporter.Components
{
    public class ActionButton : ButtonBase
    {
        static ActionButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ActionButton), new FrameworkPropertyMetadata(typeof(ActionButton)));
        }

        /// <summary>
        /// Defaults to null; AffectsMeasure makes layout remeasure the button whenever the image
        /// changes, since a new icon can change its size.
        /// </summary>
        public static readonly DependencyProperty IconImageSourceProperty = DependencyProperty.Register("IconImageSource", typeof(ImageSource), typeof(ActionButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));
        public ImageSource IconImageSource
        {
            get { return (ImageSource)GetValue(IconImageSourceProperty); }
            set { SetValue(IconImageSourceProperty, value); }
        }
    }
}
