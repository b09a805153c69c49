/*
 * WPF user control code-behind whose constructor builds the control from its paired XAML markup.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
    public partial class R06APrescriptionView : UserControl
    {
        public R06APrescriptionView()
        {
            InitializeComponent();
        }
    }
}
