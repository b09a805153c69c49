/*
 * An adorner that hosts one DataProgressControl as its only visual child and arranges it over the
 * adorned element's rendered area. Its AdornerLayer property moves it between layers: it removes
 * itself from the old layer before adding itself to the new one, and setting null just detaches
 * it.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace VALMEBEX.Client.Components
{
    public class DataProgressAdorner : Adorner
    {
        public DataProgressControl Control { get; private set; }
        private AdornerLayer adornerLayer;
        public DataProgressAdorner(UIElement adornedElement) : base(adornedElement)
        {
            Control = new DataProgressControl();
            // Registering the control as a visual child makes it part of the adorner's visual tree
            // so it can render.
            AddVisualChild(Control);
        }
        protected override int VisualChildrenCount
        {
            get
            {
                // Fixed at one, matching GetVisualChild, which returns the control for index 0.
                return 1;
            }
        }
        public AdornerLayer AdornerLayer
        {
            get { return adornerLayer; }
            set
            {
                if (adornerLayer != null)
                {
                    adornerLayer.Remove(this);
                }
                adornerLayer = value;
                if (adornerLayer != null)
                {
                    adornerLayer.Add(this);
                }
            }
        }
        protected override Visual GetVisualChild(int index)
        {
            if (index == 0) return Control;
            return base.GetVisualChild(index);
        }
        protected override Size ArrangeOverride(Size finalSize)
        {
            // The control is sized to the adorned element's RenderSize rather than finalSize, so
            // it covers exactly the element it decorates.
            Control.Arrange(new Rect(new Point(0.0, 0.0), AdornedElement.RenderSize));
            return finalSize;
        }
    }
}
