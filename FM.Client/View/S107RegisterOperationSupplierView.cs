/*
 * Code-behind for a WPF user control; the constructor only loads its XAML layout and attaches no
 * view model.
 */
using System.Windows;
using System.Windows.Controls;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S107RegisterOperationSupplierView.xaml
    /// </summary>
    public partial class S107RegisterOperationSupplierView : UserControl
    {
        public S107RegisterOperationSupplierView()
        {
            InitializeComponent();
        }
    }
}
