using System.Windows;
using System.Windows.Controls;

namespace VALMEBEX.Client.Components
{
    /// <summary>
    /// The root of a dialog: its content above a row of buttons. ViewModelBinder looks for bindings in both
    /// parts.
    /// </summary>
    public class DialogRoot : DockPanel
    {
        private UIElement content;
        private UIElement buttons;

        public UIElement Content
        {
            get { return content; }
            set { Replace(content, value, Dock.Top); content = value; }
        }

        public UIElement Buttons
        {
            get { return buttons; }
            set { Replace(buttons, value, Dock.Bottom); buttons = value; }
        }

        private void Replace(UIElement oldElement, UIElement newElement, Dock dock)
        {
            if (oldElement != null)
            {
                Children.Remove(oldElement);
            }

            if (newElement != null)
            {
                SetDock(newElement, dock);
                // The buttons go first so the last child (the content) fills the rest of the panel.
                if (dock == Dock.Bottom)
                {
                    Children.Insert(0, newElement);
                }
                else
                {
                    Children.Add(newElement);
                }
            }
        }
    }
}
