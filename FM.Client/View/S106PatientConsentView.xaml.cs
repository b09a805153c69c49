using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    ///     Interaction logic for S106PatientConsentView.xaml
    /// </summary>
    public partial class S106PatientConsentView : UserControl
    {
        /// <summary>
        /// Code-behind only builds the XAML; the consent buttons carry no handlers here.
        /// </summary>
        public S106PatientConsentView()
        {
            InitializeComponent();
        }
    }
}
