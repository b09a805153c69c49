/*
 * Lets the user pick one warning from a set of duplicates and mark it as the active, handled one,
 * or register a new one. It works in one of two modes: interaction warnings (Warnings set) or cave
 * warnings (HandledCaves and CaveWarning set). Setting Warnings or HandledCaves triggers Init,
 * which wraps the source items in SelectWarningWrapper objects and preselects the first. Ok marks
 * the selected item handled through the warning service. Register opens the S50 presenter to
 * create a new warning and then marks it active. Canceled is read by the opening presenter after
 * the popup closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S110;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using FM.Client.View.Presenters;
using VALMEBEX.Client.Framework;

// ReSharper disable once CheckNamespace

namespace FM.Client.ViewModel
{
    [HelpContext(1110)]
    public class S110SelectMedicationWarningViewModel : ContextAwareViewModelBase<S110SelectMedicationWarningViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Read by the opening presenter after close; only Cancel sets it, so Ok and Register close
        /// with a true result.
        /// </summary>
        public bool Canceled;
        public Guid TreatmentId;
        public Guid? ExternalId;
        private readonly IViewNavigator navigator;
        private readonly IS50MedicationWarningsPresenter s50MedicationWarningsPresenter;
        private readonly IWcfWarningService wcfWarningService;
        private readonly IPatientService patientService;

        public string Title => I18N.S110Title;

        public S110SelectMedicationWarningViewModel(
            IViewNavigator navigator,
            IS50MedicationWarningsPresenter s50MedicationWarningsPresenter,
            IWcfWarningService wcfWarningService,
            IPatientService patientService)
        {
            this.navigator = navigator;
            this.s50MedicationWarningsPresenter = s50MedicationWarningsPresenter;
            this.wcfWarningService = wcfWarningService;
            this.patientService = patientService;

            // Init runs whenever either source list is assigned, so the presenter's setup callback
            // is what populates Items.
            CallbackFor(x => x.Warnings).Is(Init);
            CallbackFor(x => x.HandledCaves).Is(Init);
        }

        public void Init()
        {
            // && binds tighter than ||, so this means Warnings is set, or both HandledCaves and
            // CaveWarning are set.
            if (Warnings != null || HandledCaves != null && CaveWarning != null)
            {
                var wrapperList = new ObservableCollection<SelectWarningWrapper>();

                // Warnings wins when both are set; each wrapper holds either a warning or a cave,
                // with the other argument null.
                if (Warnings != null)
                {
                    Warnings.ForEach(x => wrapperList.Add(new SelectWarningWrapper(x, null)));

                }
                else { HandledCaves.ForEach(x => wrapperList.Add(new SelectWarningWrapper(null, x))); }

                Items = wrapperList;

                var first = Items.FirstOrDefault();

                if (first != null)
                {
                    // Preselecting the first item means Ok acts on it if the user changes nothing.
                    first.IsSelected = true;
                }
            }
        }

        public void Cancel()
        {
            Canceled = true;
            navigator.Close(this);
        }

        public void Ok()
        {
            // With nothing selected, Ok does nothing and the popup stays open.
            var selectedWarning = Items.FirstOrDefault(x => x.IsSelected);

            if (selectedWarning != null)
            {
                if (Warnings != null)
                {
                    // Warnings flagged FromPll are stored for forwarding before the active one is
                    // chosen.
                    foreach (var pllItem in Items.Where(x => x.Warning.FromPll))
                    {
                        wcfWarningService.PersistForForwarding(pllItem.Warning);
                    }

                    // The selected id becomes active and all other item ids are passed as the
                    // rest; the warning's runtime type name tells the service which kind it is.
                    wcfWarningService.SetHandledWarningAsActive(selectedWarning.Id,
                        Items.Where(x => x.Id != selectedWarning.Id).Select(x => x.Id).ToList(), selectedWarning.Warning.GetType().Name);
                }
                else if (HandledCaves != null && CaveWarning != null)
                {
                    var cave = selectedWarning.HandledCave;

                    // Caves without a treatment id are skipped, but the popup still closes below.
                    if (cave?.MedicationTreatmentInfo?.Id != null)
                    {
                        // An internal id allows a direct update; otherwise the cave is identified
                        // by treatment, group and medication.
                        if (cave.Id.HasValue)
                        {
                            wcfWarningService.SetCaveWarningHandledByInternalId(cave.Id.Value, true);
                        }
                        else
                        {
                            wcfWarningService.SetCaveWarningHandled(cave.MedicationTreatmentInfo.Id.Value, cave.CaveGroupId,
                            cave.Medication, cave.IsMarkedAsHandled, cave.AdditionalInformation, true);
                        }
                        // Reloads the patient so the context reflects the changed cave state.
                        Context.Patient = patientService.GetPatient(Context.Patient.Id);
                    }
                }

                navigator.Close(this);
            }
        }

        public void Register()
        {
            var warningsToImport = new MedicationWarnings();

            if (Warnings != null)
            {
                // Uses the first item's warning as a template, cloned so the original list entry
                // is not changed by the import dialog.
                var warningType = Items.First().Warning;
                var clinicalWarning = warningType.Clone();
                warningsToImport.AddClinicalWarning(clinicalWarning);
                var result = s50MedicationWarningsPresenter.ConfirmMedicationWarningsForImporting(warningsToImport,
                    clinicalWarning.TreatmentA?.Id ?? Guid.Empty, clinicalWarning.TreatmentA?.ExternalId, clinicalWarning.MedicationA);

                // If the user did not complete registration or no id came back, the popup stays
                // open.
                if (result.WarningsWereHandled && result.WarningId != Guid.Empty)
                {

                    foreach (var pllItem in Items.Where(x => x.Warning.FromPll))
                    {
                        wcfWarningService.PersistForForwarding(pllItem.Warning);
                    }
                    // The newly registered warning becomes active and every existing item id is
                    // passed as the rest.
                    wcfWarningService.SetHandledWarningAsActive(result.WarningId, Items.Select(x => x.Id).ToList(), warningType.GetType().Name);

                    navigator.Close(this);
                }
            }
            else if (HandledCaves != null && CaveWarning != null)
            {
                // Without a treatment id, registration is silently skipped.
                if (TreatmentId == Guid.Empty) return;

                // First throws if no item has a medication.
                var handledCave = Items.Where(x => x.HandledCave?.Medication != null).First().HandledCave;
                warningsToImport.AddClinicalWarning(CaveWarning);
                var result = s50MedicationWarningsPresenter.ConfirmMedicationWarningsForImportingWithNewCaveRegistration(warningsToImport,
                    TreatmentId, ExternalId, handledCave.Medication);
                // An abandoned registration cancels this popup too, so the presenter reports
                // false.
                if (!result.WarningsWereHandled)
                {
                    Cancel();
                    return;
                }
                // The returned WarningId is treated as the internal id of the new cave.
                wcfWarningService.SetCaveWarningHandledByInternalId(result.WarningId, true);
                Context.Patient = patientService.GetPatient(Context.Patient.Id);
                navigator.Close(this);
            }
        }

        public List<InteractionWarningBase> Warnings
        {
            get { return warnings; }
            set
            {
                warnings = value;
                RaisePropertyChanged("Warnings");
            }
        }

        public List<Common.DataModel.HandledCave> HandledCaves
        {
            get { return handledcaves; }
            set
            {
                handledcaves = value;
                RaisePropertyChanged("HandledCaves");
            }
        }

        public CaveWarning CaveWarning
        {
            get { return cavewarning; }
            set
            {
                cavewarning = value;
                RaisePropertyChanged("CaveWarning");
            }
        }

        public ObservableCollection<SelectWarningWrapper> Items
        {
            get { return items; }
            set
            {
                items = value;
                RaisePropertyChanged("Items");
            }
        }
        #region Private
        private List<InteractionWarningBase> warnings;
        private List<Common.DataModel.HandledCave> handledcaves;
        private CaveWarning cavewarning;
        private ObservableCollection<SelectWarningWrapper> items;
        #endregion
    }
}
