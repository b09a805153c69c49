/*
 * Code-behind that registers a callback on its view model's Html property, rendering that HTML
 * into an embedded web browser.
 */
using System.Windows;
using System.Windows.Markup;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common;

namespace FM.Client.View
{
    public partial class S07MultidoseHistoryView
    {
        public S07MultidoseHistoryView()
        {
            InitializeComponent();
            var vm = DataContext as S07MultidoseHistoryViewModel;
            // With any other or no data context, no callback is registered.
            if (vm != null)
            {
                vm.CallbackFor(x => x.Html).Is(() =>
                {
                    // Blank or whitespace HTML becomes an empty document, so the browser shows a
                    // blank page.
                    webBrowser.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? "<html></html>" : vm.Html);
                });
            }
        }
    }
}
