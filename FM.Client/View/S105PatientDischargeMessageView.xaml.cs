/*
 * Code-behind for a user control with no logic of its own beyond loading its XAML content.
 */
using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    ///     Interaction logic for S105PatientDischargeMessageView.xaml
    /// </summary>
    public partial class S105PatientDischargeMessageView : UserControl
    {
        public S105PatientDischargeMessageView()
        {
            InitializeComponent();
        }
    }
}
