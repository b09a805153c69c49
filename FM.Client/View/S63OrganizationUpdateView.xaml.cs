/*
 * Code-behind for the organization update control. It only loads the content defined in its XAML.
 */
using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S63OrganizationUpdateView.xaml
    /// </summary>
    public partial class S63OrganizationUpdateView : UserControl
    {
        public S63OrganizationUpdateView()
        {
            InitializeComponent();
        }
    }
}
