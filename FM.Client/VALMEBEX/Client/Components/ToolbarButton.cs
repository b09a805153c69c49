/*
 * Defines a toolbar button with an icon and a layout choice, whose look comes from the default
 * style keyed to its own type. Changing IconImageSource triggers a new measure, since the icon can
 * change the button's size. Changing Layout, which defaults to Single, triggers only a new render.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using FM.Client.Components;

namespace VALMEBEX.Client.Components
{
    public class ToolbarButton : ButtonBase
    {
        public static readonly DependencyProperty IconImageSourceProperty =
            DependencyProperty.Register("IconImageSource", typeof(ImageSource), typeof(ToolbarButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty LayoutProperty =
            DependencyProperty.Register("Layout", typeof(ToolbarButtonLayout), typeof(ToolbarButton), new FrameworkPropertyMetadata(ToolbarButtonLayout.Single, FrameworkPropertyMetadataOptions.AffectsRender));

        static ToolbarButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarButton), new FrameworkPropertyMetadata(typeof(ToolbarButton)));
        }
        public ImageSource IconImageSource
        {
            get { return (ImageSource)GetValue(IconImageSourceProperty); }
            set { SetValue(IconImageSourceProperty, value); }
        }
        public ToolbarButtonLayout Layout
        {
            get { return (ToolbarButtonLayout)GetValue(LayoutProperty); }
            set { SetValue(LayoutProperty, value); }
        }
    }
}
