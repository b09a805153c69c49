/*
 * Code-behind that shows the view model's Html in the webBrowser control, updating it through a
 * callback whenever Html changes.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace FM.Client.View
{
    public partial class S98MedicationReviewView
    {
        public S98MedicationReviewView()
        {
            InitializeComponent();
            // A null, empty or whitespace Html is shown as an empty html document.
            if (this.DataContext is S98MedicationReviewViewModel vm)
                vm.CallbackFor(x => x.Html).Is(
                    () => webBrowser.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? string.Format("<html></html>") : vm.Html));
        }
    }
}
