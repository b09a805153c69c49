/*
 * Builds the view and makes the ReasonText element the focused element within it, so typing goes
 * there first.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S28SpecifyReasonForRecallView.xaml
    /// </summary>
    public partial class S28SpecifyReasonForRecallView : UserControl
    {
        public S28SpecifyReasonForRecallView()
        {
            InitializeComponent();

            FocusManager.SetFocusedElement(this, ReasonText);
        }
    }
}
