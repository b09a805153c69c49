/*
 * Code-behind for a WPF user control whose constructor, when the XAML supplies its view model,
 * passes that model the consent object exposed by consent.RegisterPatientConsent and that object's
 * SmartCardDocumentSigner.
 */
using FM.Client.ViewModel;
using System.Windows.Controls;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S18RegisterPermissionForPatientView.xaml
    /// </summary>
    public partial class S18RegisterPermissionForPatientView : UserControl
    {
        public S18RegisterPermissionForPatientView()
        {
            InitializeComponent();
            var viewModel = DataContext as S18RegisterPermissionForPatientViewModel;

            if (viewModel != null)
            {
                // Both values come from the same RegisterPatientConsent property, so the signer
                // belongs to the consent object assigned next.
                viewModel.SmartCardDocumentSigner = consent.RegisterPatientConsent.SmartCardDocumentSigner;
                viewModel.RegisterPatientConsent = consent.RegisterPatientConsent;
            }
        }
    }
}
