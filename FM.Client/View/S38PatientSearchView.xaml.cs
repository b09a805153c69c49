/*
 * Puts focus in the search box on construction and passes newly selected list box items to the
 * view model's PatientSelection method.
 */
namespace FM.Client.View
{
    using System.Windows.Controls;
    using System.Windows.Input;

    using FM.Client.ViewModel;

    public partial class S38PatientSearchView
    {
        public S38PatientSearchView()
        {
            this.InitializeComponent();

            // genfokuserer på søkefeltet i view-en
            FocusManager.SetFocusedElement(this, this.SearchTermTextBox);
        }

        private void ListBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vm = this.DataContext as S38PatientSearchViewModel;
            if (vm != null)
            {
                // Only AddedItems is forwarded; items removed from the selection are not passed to
                // the view model.
                if (e.AddedItems != null)
                {
                    vm.PatientSelection(e.AddedItems);
                }
            }
        }
    }
}
