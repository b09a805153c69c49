/*
 * Code-behind for the discard-reason view.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    public partial class S96SpecifyReasonForDiscardView : UserControl
    {
        public S96SpecifyReasonForDiscardView()
        {
            InitializeComponent();
            // Makes ReasonText the focused element in this control's focus scope, so typing goes
            // straight into it.
            FocusManager.SetFocusedElement(this, ReasonText);
        }
    }     
}
