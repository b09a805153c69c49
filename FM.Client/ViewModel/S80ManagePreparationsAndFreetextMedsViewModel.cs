/*
 * Backs a popup that lists the current user's own preparations and free text medications together,
 * so they can be deactivated and activated again. Search loads the preparations directly from the
 * preparation service and the free texts through a callback of the free text service. It then
 * filters both kinds by the search text and orders them by name. Delete and Undelete both go
 * through SetActive, which calls the service matching the selected item's kind and then updates
 * the item's IsActive flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S80;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The user's own preparations and free text (unregistered) medications in one list (S80):
    /// searched by name, deactivated (Delete) and activated again (Undelete).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS80)]
    public class S80ManagePreparationsAndFreetextMedsViewModel : ContextAwareViewModelBase<S80ManagePreparationsAndFreetextMedsViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IPreparationService preparationService;
        private readonly IFreeTextMedicationService freeTextMedicationService;

        private string searchText = string.Empty;
        private ObservableCollection<ManagedMedicationItem> medicationList = new ObservableCollection<ManagedMedicationItem>();
        private ManagedMedicationItem selectedMedication;

        public S80ManagePreparationsAndFreetextMedsViewModel(IViewNavigator navigator, IPreparationService preparationService, IFreeTextMedicationService freeTextMedicationService)
        {
            this.navigator = navigator;
            this.preparationService = preparationService;
            this.freeTextMedicationService = freeTextMedicationService;
        }

        public string Title
        {
            get { return I18N.S11Preparation + " / " + I18N.S11FreetextFilterLabel; }
        }

        public string SearchText
        {
            get { return searchText; }
            set
            {
                searchText = value;
                RaisePropertyChanged(() => SearchText);
            }
        }

        public ObservableCollection<ManagedMedicationItem> MedicationList
        {
            get { return medicationList; }
            set
            {
                medicationList = value;
                RaisePropertyChanged(() => MedicationList);
            }
        }

        public ManagedMedicationItem SelectedMedication
        {
            get { return selectedMedication; }
            set
            {
                selectedMedication = value;
                RaisePropertyChanged(() => SelectedMedication);
            }
        }

        /// <summary>
        /// The user's personal preparations and free texts whose name holds the search text, by name.
        /// </summary>
        public void Search()
        {
            var user = Context != null ? Context.User : null;
            // Without a context user, the list is emptied and no service is called.
            if (user == null)
            {
                MedicationList = new ObservableCollection<ManagedMedicationItem>();
                return;
            }

            var items = new List<ManagedMedicationItem>();
            var preparations = preparationService.GetPreparations(new PreparationSearchCriteria { UserId = user.Id });
            // A null preparation result adds nothing, and the free texts are still fetched.
            if (preparations != null)
            {
                items.AddRange(preparations.Select(x => new ManagedMedicationItem(x)));
            }

            freeTextMedicationService.GetFreeTextMedicationByCriteria(new AllTypesTemplateSearchCriteria { UserId = user.Id }, result =>
            {
                // A failed or empty free text call leaves only the preparations, and the list is
                // still rebuilt.
                if (result.Successful && result.Value != null)
                {
                    // Free texts without an Id are left out of the list.
                    items.AddRange(result.Value.Where(x => x.Id.HasValue).Select(x => new ManagedMedicationItem(x)));
                }

                // Filtering and sorting happen only inside this callback, so MedicationList is
                // replaced only once the free text service answers.
                var text = (SearchText ?? string.Empty).Trim();
                // Matches a case-insensitive substring in the current culture; an empty text
                // matches everything, and a null name counts as empty. Example: the text "lph"
                // keeps "Alpha" and drops "Beta".
                MedicationList = new ObservableCollection<ManagedMedicationItem>(items
                    .Where(x => text.Length == 0 || (x.Name ?? string.Empty).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    .OrderBy(x => x.Name));
            });
        }

        /// <summary>
        /// Deactivates the chosen preparation or free text.
        /// </summary>
        public void Delete()
        {
            SetActive(false);
        }

        /// <summary>
        /// Activates the chosen preparation or free text again.
        /// </summary>
        public void Undelete()
        {
            SetActive(true);
        }

        public void Close()
        {
            navigator.Close(this);
        }

        private void SetActive(bool active)
        {
            var item = SelectedMedication;
            // No selection, or an item already in the requested state, does nothing, so no service
            // call is made to repeat a state.
            if (item == null || item.IsActive == active)
            {
                return;
            }

            // Preparations have separate delete and undelete calls, while free texts take the flag
            // in a single call.
            if (item.IsPreparation)
            {
                if (active)
                {
                    preparationService.UnDeletePreparation(item.Id);
                }
                else
                {
                    preparationService.DeletePreparation(item.Id);
                }
            }
            else
            {
                freeTextMedicationService.SetMedicationActive(item.Id, active);
            }

            // Only the item's own flag changes afterwards; the list is neither reloaded nor
            // filtered again.
            item.IsActive = active;
        }
    }
}
