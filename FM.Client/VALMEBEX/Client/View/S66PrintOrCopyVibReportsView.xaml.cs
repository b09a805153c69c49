/*
 * Loads the XAML-defined layout of this view and adds no behavior of its own.
 */
using System.Windows.Controls;
using System.Windows;

namespace VALMEBEX.Client.View
{
    public partial class S66PrintOrCopyVibReportsView : UserControl
    {
        public S66PrintOrCopyVibReportsView()
        {
            InitializeComponent();
            
        }
    }
}
