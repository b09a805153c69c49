/*
 * Code-behind for a user control with no logic of its own beyond loading its XAML content.
 */
using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    ///     Interaction logic for S102UndoRejectAuditDetailView.xaml
    /// </summary>
    public partial class S102UndoRejectAuditDetailView : UserControl
    {
        public S102UndoRejectAuditDetailView()
        {
            InitializeComponent();
        }
    }
}
