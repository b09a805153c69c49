/*
 * Builds the markup and, when the markup's data context is an
 * S26UpdatePatientInformationViewModel, gives it the RegisterDeliveryForM8 member of the element
 * of that name as AutomaticPatientConsent. A data context set after construction receives nothing.
 */
using FM.Client.Components;
using FM.Client.ViewModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using System.Windows;
using System.Windows.Controls;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S26UpdatePatientInformationView.xaml
    /// </summary>
    public partial class S26UpdatePatientInformationView : UserControl
    {
        public S26UpdatePatientInformationView()
        {
            InitializeComponent();
            if (DataContext is S26UpdatePatientInformationViewModel viewModel)
            {
                viewModel.AutomaticPatientConsent = this.RegisterDeliveryForM8.RegisterDeliveryForM8;
            }
        }
    }
}
