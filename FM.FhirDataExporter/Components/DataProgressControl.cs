/*
 * A templated control that shows a progress status, held in State and drawn by the style
 * registered for this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace FM.FhirDataExporter.Components
{
    public class DataProgressControl : Control
    {
        static DataProgressControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataProgressControl), new FrameworkPropertyMetadata(typeof(DataProgressControl)));
        }

        /// <summary>
        /// Defaults to Ok; AffectsRender redraws the control whenever the state changes.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(DataProgressState), typeof(DataProgressControl), new FrameworkPropertyMetadata(DataProgressState.Ok, FrameworkPropertyMetadataOptions.AffectsRender));
        public DataProgressState State
        {
            get { return (DataProgressState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }
    }
}
