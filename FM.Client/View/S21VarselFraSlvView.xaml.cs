/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace FM.Client.View
{
    public partial class S21VarselFraSlvView : UserControl
    {
        public S21VarselFraSlvView()
        {
            InitializeComponent();
        }
    }
}
