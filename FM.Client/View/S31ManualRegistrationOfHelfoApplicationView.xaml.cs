/*
 * Code-behind for the manual application registration form; at construction it makes ApplicantName
 * the focused element of this control's focus scope.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S31ManualRegistrationOfHelfoApplicationView.xaml
    /// </summary>
    public partial class S31ManualRegistrationOfHelfoApplicationView : UserControl
    {
        public S31ManualRegistrationOfHelfoApplicationView()
        {
            InitializeComponent();

            FocusManager.SetFocusedElement(this, ApplicantName);
        }
    }
}
