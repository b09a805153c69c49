/*
 * A UserControl whose code-behind only loads the content its XAML defines.
 */
namespace FM.Client.View
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for S75EditPrescriptionProtocolView.xaml
    /// </summary>
    public partial class S75EditPrescriptionProtocolView : UserControl
    {
        public S75EditPrescriptionProtocolView()
        {
            // Without this call, the control would show none of its XAML-defined content.
            InitializeComponent();
        }
    }
}
