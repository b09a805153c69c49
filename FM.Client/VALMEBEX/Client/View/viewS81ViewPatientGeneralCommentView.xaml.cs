/*
 * Code-behind for a WPF user control whose constructor only loads the XAML, with no binder call or
 * data-context lookup.
 */
using System.Windows;
using System.Windows.Controls;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;

namespace VALMEBEX.Client.View
{
    public partial class S81ViewPatientGeneralCommentView : UserControl
    {
        public S81ViewPatientGeneralCommentView()
        {
            InitializeComponent();
        }
    }
}
