/*
 * Overlays a DataProgressControl on another element through the adorner layer. The control is the
 * adorner's only visual child and is stretched over the adorned element's rendered area; assigning
 * AdornerLayer shows the overlay and assigning null hides it.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace FM.FhirDataExporter.Components
{
    public class DataProgressAdorner : Adorner
    {
        public DataProgressAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            Control = new DataProgressControl();
            AddVisualChild(Control);
        }

        public DataProgressControl Control { get; private set; }

        protected override int VisualChildrenCount
        {
            get
            {
                // Must stay in step with GetVisualChild, which serves the control at index 0;
                // otherwise the control would not be rendered or hit-tested.
                return 1;
            }
        }

        private AdornerLayer adornerLayer;


        /// <summary>
        /// Setting the adorner layer (can be set to null to de-activate the adorner)
        /// </summary>
        public AdornerLayer AdornerLayer
        {
            get
            {
                return adornerLayer;
            }
            set
            {
                // Detaching from the old layer first keeps the adorner from sitting in two layers
                // when it is moved to another one.
                if (adornerLayer != null)
                    adornerLayer.Remove(this);

                adornerLayer = value;

                if (adornerLayer != null)
                    adornerLayer.Add(this);
            }
        }

        protected override System.Windows.Media.Visual GetVisualChild(int index)
        {
            if (index == 0) return Control;
            return base.GetVisualChild(index);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Control.Arrange(new Rect(new Point(0, 0), AdornedElement.RenderSize));
            return finalSize;
        }
    }
}
