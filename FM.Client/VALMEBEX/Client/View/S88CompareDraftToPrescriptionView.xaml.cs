/*
 * WPF user control code-behind whose constructor only loads the layout declared in its XAML.
 */
namespace VALMEBEX.Client.View
{
    

    /// <summary>
    /// Interaction logic for S88CompareDraftToPrescriptionView.xaml
    /// </summary>
    public partial class S88CompareDraftToPrescriptionView : System.Windows.Controls.UserControl
    {
        public S88CompareDraftToPrescriptionView()
        {
            // Builds the elements declared in the XAML markup; without this call the control shows
            // nothing.
            InitializeComponent();
        }
    }
}
