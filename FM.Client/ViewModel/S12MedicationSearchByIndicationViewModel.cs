/*
 * Backs a search dialog for prescription protocols: Search asks the protocol service for matches,
 * wraps them in ProtocolSearchItem sorted by name and puts them in Items. The highlighted row sets
 * CanSelect, and CanSelect enables the select command. Select and Cancel both record SelectedItem
 * before closing the dialog through the navigator. A new context sets the four prescription-type
 * flags. CurrentMedications has to be assigned before Search runs, because Search sends it to the
 * service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S12;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The search by indication (S12): finds the prescription protocols for a search text (for the
    /// patient and the user's organisation), lets the user pick a protocol and which of its
    /// prescriptions to make, and the prescription type they get; the S12 presenter reads the
    /// choice when the dialog closes (SelectedItem stays null when the user cancels).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS12)]
    public class S12MedicationSearchByIndicationViewModel : ContextAwareViewModelBase<S12MedicationSearchByIndicationViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Used only to close this dialog, from Select and Cancel.
        /// </summary>
        private readonly IViewNavigator navigator;
        /// <summary>
        /// Queried only by Search.
        /// </summary>
        private readonly IPrescriptionProtocolService protocolService;

        private string searchString;
        private bool isExtendedSearch;
        private ObservableCollection<ProtocolSearchItem> items;
        private ProtocolSearchItem highlightedItem;
        private bool canSelect;
        /// <summary>
        /// The four prescription-type flags behave as one choice. The constructor and
        /// OnContextChanged leave exactly one of them true, but each setter changes only its own
        /// flag.
        /// </summary>
        private bool prescriptionTypeIsErpUrp;
        private bool prescriptionTypeIsFrp;
        private bool prescriptionTypeIsTrp;
        private bool prescriptionTypeIsLibOnly;

        public S12MedicationSearchByIndicationViewModel(IViewNavigator navigator, IPrescriptionProtocolService protocolService)
        {
            this.navigator = navigator;
            this.protocolService = protocolService;
            Items = new ObservableCollection<ProtocolSearchItem>();
            // Switches on electronic/printout so that a type is chosen before any context arrives.
            // It stays chosen if the context has no default type.
            PrescriptionTypeIsErpUrp = true;

            // Keeps CanSelect in step with the highlight. A non-null HighlightedItem makes it true
            // and a null one makes it false, and that value enables or disables SelectClick.
            CallbackFor(x => x.HighlightedItem).Is(() => CanSelect = HighlightedItem != null);
        }

        public string Title
        {
            get { return I18N.S12Title; }
        }

        public string SearchString
        {
            get { return searchString; }
            set
            {
                searchString = value;
                RaisePropertyChanged(() => SearchString);
            }
        }

        public bool IsExtendedSearch
        {
            get { return isExtendedSearch; }
            set
            {
                isExtendedSearch = value;
                RaisePropertyChanged(() => IsExtendedSearch);
            }
        }

        /// <summary>
        /// Passed to the protocol service on each Search. If it is null, an empty list is sent in
        /// its place.
        /// </summary>
        public IList<LibItemInfo> CurrentMedications { get; set; }

        public ObservableCollection<ProtocolSearchItem> Items
        {
            get { return items; }
            set
            {
                items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        /// <summary>
        /// The protocol the user points at in the list.
        /// </summary>
        public ProtocolSearchItem HighlightedItem
        {
            get { return highlightedItem; }
            set
            {
                highlightedItem = value;
                RaisePropertyChanged(() => HighlightedItem);
            }
        }

        /// <summary>
        /// The protocol chosen (set when the user selects it; null when the dialog is cancelled).
        /// </summary>
        public ProtocolSearchItem SelectedItem { get; private set; }

        public bool CanSelect
        {
            get { return canSelect; }
            set
            {
                canSelect = value;
                RaisePropertyChanged(() => CanSelect);
            }
        }

        public bool PrescriptionTypeIsErpUrp
        {
            get { return prescriptionTypeIsErpUrp; }
            set
            {
                prescriptionTypeIsErpUrp = value;
                RaisePropertyChanged(() => PrescriptionTypeIsErpUrp);
            }
        }

        public bool PrescriptionTypeIsFrp
        {
            get { return prescriptionTypeIsFrp; }
            set
            {
                prescriptionTypeIsFrp = value;
                RaisePropertyChanged(() => PrescriptionTypeIsFrp);
            }
        }

        public bool PrescriptionTypeIsTrp
        {
            get { return prescriptionTypeIsTrp; }
            set
            {
                prescriptionTypeIsTrp = value;
                RaisePropertyChanged(() => PrescriptionTypeIsTrp);
            }
        }

        public bool PrescriptionTypeIsLibOnly
        {
            get { return prescriptionTypeIsLibOnly; }
            set
            {
                prescriptionTypeIsLibOnly = value;
                RaisePropertyChanged(() => PrescriptionTypeIsLibOnly);
            }
        }

        public ICommand SearchClick
        {
            get { return Command.Is(Search); }
        }

        public ICommand SelectClick
        {
            // Enabled only while CanSelect is true. Select still checks for a null highlight
            // itself, because it is public and can be called directly.
            get { return Command.When(x => x.CanSelect).Is(Select); }
        }

        public ICommand CancelClick
        {
            get { return Command.Is(Cancel); }
        }

        /// <summary>
        /// The prescription type starts as the context's default (registration only, fax, phone or
        /// electronic/printout).
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            // With no context or no default type, the flags keep their current values, for example
            // electronic/printout from the constructor.
            var type = newValue != null ? newValue.DefaultPrescriptionType : null;
            if (type == null)
            {
                return;
            }

            PrescriptionTypeIsLibOnly = type == PrescriptionType.RegistrationOnly;
            PrescriptionTypeIsFrp = type == PrescriptionType.FaxPrescription;
            PrescriptionTypeIsTrp = type == PrescriptionType.PhonePrescription;
            // Electronic/printout is the fallback for every other type. If the default is none of
            // the three named types, all three flags are false and this one is true.
            PrescriptionTypeIsErpUrp = !PrescriptionTypeIsLibOnly && !PrescriptionTypeIsFrp && !PrescriptionTypeIsTrp;
        }

        /// <summary>
        /// The protocols for the search text, for the patient in context and the user's own
        /// organisation.
        /// </summary>
        public void Search()
        {
            // Guid.Empty stands for no patient. The organisation stays null unless user and
            // preferences are both present.
            var patientId = Context != null && Context.Patient != null ? Context.Patient.Id : Guid.Empty;
            var orgId = Context != null && Context.User != null && Context.User.Preferences != null ? Context.User.Preferences.DefaultOrganization : null;
            // A null search text is sent as an empty string. A null result becomes an empty list,
            // so Items is never null after a search.
            var protocols = protocolService.Search(SearchString ?? string.Empty, IsExtendedSearch, orgId, patientId, CurrentMedications ?? new List<LibItemInfo>())
                            ?? new List<PrescriptionProtocol>();

            // Replaces the whole collection instead of clearing it, so Items raises a single
            // change notification.
            Items = new ObservableCollection<ProtocolSearchItem>(protocols.OrderBy(x => x.Name).Select(x => new ProtocolSearchItem(x)));
            // A lone match is highlighted so the user can select it at once. With 0 or 3 matches
            // the highlight is cleared, which also turns CanSelect off through the callback.
            HighlightedItem = Items.Count == 1 ? Items[0] : null;
        }

        public void Select()
        {
            if (HighlightedItem == null)
            {
                return;
            }

            // Assigned before closing, so the presenter finds the choice when it reads
            // SelectedItem after the close.
            SelectedItem = HighlightedItem;
            navigator.Close(this);
        }

        public void Cancel()
        {
            // Clears any earlier choice, so a cancel always leaves SelectedItem null.
            SelectedItem = null;
            navigator.Close(this);
        }
    }
}
