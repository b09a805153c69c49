/*
 * Code-behind for a WPF user control whose only logic is loading its XAML content.
 */
namespace FM.Client.View
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class S90DatabaseMergerView : UserControl
    {
        public S90DatabaseMergerView()
        {
            InitializeComponent();
        }
    }
}
