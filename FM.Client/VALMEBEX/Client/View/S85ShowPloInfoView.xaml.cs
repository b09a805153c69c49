using System.Windows.Controls;


namespace VALMEBEX.Client.View
{
    /// <summary>
    /// Interaction logic for S85ShowPloInfoView.xaml
    /// </summary>
    public partial class S85ShowPloInfoView : UserControl
    {


        public S85ShowPloInfoView()
        {
            // Loads the XAML; the named controls exist only after this call.
            InitializeComponent();
        }

    }
}
