/*
 * Code-behind for the administrator dashboard that only loads its XAML and holds no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S32AdministratorDashboardView.xaml
    /// </summary>
    public partial class S32AdministratorDashboardView : UserControl
    {
        public S32AdministratorDashboardView()
        {
            InitializeComponent();
        }
    }
}
