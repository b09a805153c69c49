/*
 * Inbox view code-behind that loads its XAML and binds access key Q to the element named Close.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S40InboxView.xaml
    /// </summary>
    public partial class S40InboxView : UserControl
    {
        public S40InboxView()
        {
            InitializeComponent();

            AccessKeyManager.Register("Q", Close);
        }
    }
}
