using System.Windows;
using System.Windows.Controls;
using FM.Client.Components;

namespace VALMEBEX.Client.Components
{
    /// <summary>
    /// The control DataProgressAdorner draws over an element while its data loads (DataProgress.State):
    /// it shows the state through its default style.
    /// </summary>
    public class DataProgressControl : Control
    {
        static DataProgressControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataProgressControl), new FrameworkPropertyMetadata(typeof(DataProgressControl)));
        }

        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(DataProgressState), typeof(DataProgressControl), new FrameworkPropertyMetadata(DataProgressState.Ok, FrameworkPropertyMetadataOptions.AffectsRender));
        public DataProgressState State
        {
            get { return (DataProgressState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }
    }
}
