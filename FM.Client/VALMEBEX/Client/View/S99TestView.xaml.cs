/*
 * Loads this view's XAML layout and sets textField1 as the element focused within the view.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace VALMEBEX.Client.View
{
    public partial class S99TestView : UserControl
    {
        public S99TestView()
        {
            InitializeComponent();
            FocusManager.SetFocusedElement(this, textField1);
        }
    }
}
