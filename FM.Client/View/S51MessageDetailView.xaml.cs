using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S51MessageDetailView.xaml
    /// </summary>
    public partial class S51MessageDetailView : UserControl
    {
        /// <summary>
        /// All layout and behaviour come from XAML.
        /// </summary>
        public S51MessageDetailView()
        {
            InitializeComponent();
        }
    }
}
