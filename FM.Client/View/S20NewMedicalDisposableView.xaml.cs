/*
 * Moves keyboard focus to the blood sugar test count text box when it becomes visible, but only if
 * the last tree view interaction was a mouse button release rather than a key release, so keyboard
 * navigation through the tree keeps its focus.
 */
using System.Windows;
using System.Windows.Input;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    public partial class S20NewMedicalDisposableView
    {
        public S20NewMedicalDisposableView()
        {
            InitializeComponent();
        }

        private bool isNumberOfBloodSugarTestsMouseSelected;

        private void NumberOfBloodsugarTests_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Reacts only to becoming visible; hiding the box or a keyboard-driven selection
            // leaves focus where it is.
            if (e.NewValue is bool newValue && newValue && isNumberOfBloodSugarTestsMouseSelected)
            {
                ((System.Windows.Controls.TextBox)sender).Focus();
            }
        }

        private void TreeViewLeftMouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The two handlers share this flag, so whichever input came last decides the focus
            // behaviour.
            isNumberOfBloodSugarTestsMouseSelected = true;
        }

        private void TreeViewKeyUp(object sender, KeyEventArgs e)
        {
            isNumberOfBloodSugarTestsMouseSelected = false;
        }
    }
}
