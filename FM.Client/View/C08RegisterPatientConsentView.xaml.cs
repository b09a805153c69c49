/*
 * Code-behind for a WPF user control that exposes its data context as IRegisterPatientConsent and,
 * when the XAML sets the concrete view model, gives it the SmartCardDocumentSigner of Signer.
 */
using FM.Client.ViewModel;
using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for C08RegisterPatientConsentView.xaml
    /// </summary>
    public partial class C08RegisterPatientConsentView : UserControl
    {
        public IRegisterPatientConsent RegisterPatientConsent
        {
            get
            {
                // Yields null when the data context is unset or does not implement the interface.
                return DataContext as IRegisterPatientConsent;
            }
        }

        public C08RegisterPatientConsentView()
        {
            InitializeComponent();
            // Read right after InitializeComponent, so only a context set in XAML receives the
            // signer.
            var viewModel = DataContext as C08RegisterPatientConsentViewModel;
            if (viewModel != null)
            {
                viewModel.SmartCardDocumentSigner = Signer.SmartCardDocumentSigner;
            }
        }
    }
}
