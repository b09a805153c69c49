/*
 * An attached State property that, when changed on a FrameworkElement, lazily creates a
 * DataProgressAdorner and stores it on the element. It adds the adorner to the adorner layer at
 * once, or on Loaded if no layer exists yet. Every change then forwards the new state to the
 * adorner's control.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Components;

namespace VALMEBEX.Client.Components
{
    public class DataProgress : FrameworkElement
    {
        /// <summary>
        /// The default is LoadingFailed and the callback runs only when the value changes, so first
        /// setting LoadingFailed creates no adorner.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.RegisterAttached("State", typeof(DataProgressState), typeof(FrameworkElement), new UIPropertyMetadata(DataProgressState.LoadingFailed, OnStateChanged));
        /// <summary>
        /// Caches the adorner for each element so later state changes reuse it.
        /// </summary>
        private static readonly DependencyProperty AdornerProperty = DependencyProperty.RegisterAttached("Adorner", typeof(DataProgressAdorner), typeof(FrameworkElement), null);
        public static DataProgressState GetState(DependencyObject o)
        {
            return (DataProgressState)o.GetValue(StateProperty);
        }

        public static void SetState(DependencyObject o, DataProgressState value)
        {
            o.SetValue(StateProperty, value);
        }

        private static void OnStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;
            var state = (DataProgressState)e.NewValue;
            var adorner = (DataProgressAdorner)d.GetValue(AdornerProperty);
            // For a target that is not a FrameworkElement, no adorner is made and the change has
            // no visible effect.
            if (element != null && adorner == null)
            {                
                // Adorner not initialized - construct it:
                adorner = new DataProgressAdorner(element);
                d.SetValue(AdornerProperty, adorner);
                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(element);
                // GetAdornerLayer returns null while the element has no adorner layer above it, as
                // before it is placed in a loaded tree.
                if (adornerLayer == null)
                {
                    // Element not loaded yet - register for Load event:
                    element.Loaded += (obj, arg) =>
                    {
                        adornerLayer = AdornerLayer.GetAdornerLayer(element);                        
                        // Attaches only if a layer now exists and the adorner is still stored on
                        // the element.
                        if (adornerLayer != null && d.GetValue(AdornerProperty) != null)
                        {
                            adorner.AdornerLayer = adornerLayer;                            
                        }
                    };
                }
                else
                {
                    adorner.AdornerLayer = adornerLayer;
                }
            }
            if (adorner != null)
            {
                // Every later change only updates the existing control's state.
                adorner.Control.State = state;
            }
        }
    }
}
