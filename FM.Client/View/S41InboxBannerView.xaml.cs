using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S41InboxBannerView.xaml
    /// </summary>
    public partial class S41InboxBannerView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; the banner's behaviour lives in its markup and
        /// bindings.
        /// </summary>
        public S41InboxBannerView()
        {
            InitializeComponent();
        }
    }
}
