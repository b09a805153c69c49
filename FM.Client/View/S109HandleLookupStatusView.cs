/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout and wires
 * nothing else.
 */
using System.Windows;
using System.Windows.Controls;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S109HandleLookupStatusView.xaml
    /// </summary>
    public partial class S109HandleLookupStatusView : UserControl
    {
        public S109HandleLookupStatusView()
        {
            InitializeComponent();
        }
    }
}
