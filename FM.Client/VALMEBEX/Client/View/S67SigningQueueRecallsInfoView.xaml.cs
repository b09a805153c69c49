/*
 * Code-behind that only loads the view's XAML layout and adds no logic.
 */
using System.Windows.Controls;
using System.Windows;

namespace VALMEBEX.Client.View
{
    public partial class S67SigningQueueRecallsInfoView : UserControl
    {
        public S67SigningQueueRecallsInfoView()
        {
            InitializeComponent();
        }
    }
}
