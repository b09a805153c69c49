/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent to build the
 * XAML-defined content.
 */
namespace FM.Client.View
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class S80ManagePreparationsAndFreetextMedsView : UserControl
    {
        public S80ManagePreparationsAndFreetextMedsView()
        {
            InitializeComponent();
        }
    }
}
