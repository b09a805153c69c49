/*
 * WPF user control that gives its view model a callback tied to the Html property, which loads
 * that HTML string into the web browser element.
 */
using System.Windows.Controls;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S21ViewM25StylesheetsView.xaml
    /// </summary>
    public partial class S21ViewM25StylesheetsView : UserControl
    {
        public S21ViewM25StylesheetsView()
        {
            InitializeComponent();

            // Only a view model the markup has already set as DataContext is hooked up here.
            var vm = DataContext as S21ViewM25StylesheetsViewModel;
            if (vm != null)
            {
                // Null, empty or whitespace Html shows an empty page.
                vm.CallbackFor(x => x.Html).Is(() => webBrowser.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? "<html></html>" : vm.Html));
            }
        }
    }
}
