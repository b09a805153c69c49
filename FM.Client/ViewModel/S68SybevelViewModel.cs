using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Medication reconciliation against the patient's free medication text (S68, "Sybevel"), in its own
    /// window beside the LIB (S01). The S68 presenter sets Context and S00, has the text matched
    /// (ISybevelService.ProcessMedicationText) and fills HighlightedText, Lib (the LIB side of each
    /// match), ProposedChanges (the text's side) and LibItemInfos. Each row's buttons create, change or
    /// stop a prescription in the patient's lists (S00); the matching is then run again.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS68)]
    public class S68SybevelViewModel : ContextAwareViewModelBase<S68SybevelViewModel>, IPopupViewModel
    {
        private readonly ISybevelService sybevelService;
        private readonly IVibService vibService;
        private readonly IS11MedicationSearchPresenter medicineSearchPresenter;
        private readonly IS15MedicationPrescriptionPresenter s15Presenter;
        private readonly ICreatePrescriptionFromTemplate createPrescriptionFromTemplate;
        private readonly IChangeVibItems changer;
        private readonly IS27SpecifyReasonForDiscontinuationPresenter s27Presenter;

        private string highlightedText;
        private ObservableCollection<SybevelMedicationItemWrapper> lib = new ObservableCollection<SybevelMedicationItemWrapper>();
        private ObservableCollection<SybevelMedicationItemWrapper> proposedChanges = new ObservableCollection<SybevelMedicationItemWrapper>();
        private bool isProcessing;

        public S68SybevelViewModel(ISybevelService sybevelService, IVibService vibService, IS11MedicationSearchPresenter medicineSearchPresenter,
            IS15MedicationPrescriptionPresenter s15Presenter, ICreatePrescriptionFromTemplate createPrescriptionFromTemplate, IChangeVibItems changer,
            IS27SpecifyReasonForDiscontinuationPresenter s27Presenter)
        {
            this.sybevelService = sybevelService;
            this.vibService = vibService;
            this.medicineSearchPresenter = medicineSearchPresenter;
            this.s15Presenter = s15Presenter;
            this.createPrescriptionFromTemplate = createPrescriptionFromTemplate;
            this.changer = changer;
            this.s27Presenter = s27Presenter;
            LibItemInfos = new List<LibItemInfo>();
        }

        /// <summary>
        /// No S68 text stands; titled as the S00 button that opens it.
        /// </summary>
        public string Title
        {
            get { return I18N.S00ShowSamstemmingButtonTooltip; }
        }

        /// <summary>
        /// The patient's prescription lists, which the row actions change.
        /// </summary>
        public IContainListOfPrescriptions S00 { get; set; }

        public string HighlightedText
        {
            get { return highlightedText; }
            set { highlightedText = value; RaisePropertyChanged(x => x.HighlightedText); }
        }

        public ObservableCollection<SybevelMedicationItemWrapper> Lib
        {
            get { return lib; }
            set { lib = value; RaisePropertyChanged(x => x.Lib); }
        }

        public ObservableCollection<SybevelMedicationItemWrapper> ProposedChanges
        {
            get { return proposedChanges; }
            set { proposedChanges = value; RaisePropertyChanged(x => x.ProposedChanges); }
        }

        /// <summary>
        /// The LIB the text was matched against.
        /// </summary>
        public IList<LibItemInfo> LibItemInfos { get; set; }

        /// <summary>
        /// A new matching waits until the one under way has answered.
        /// </summary>
        public bool CanRefreshSamstilling
        {
            get { return !isProcessing && Context != null; }
        }

        /// <summary>
        /// Matches the patient's medication text against the LIB again and shows the result.
        /// </summary>
        public void RefreshSamstilling()
        {
            if (!CanRefreshSamstilling)
            {
                return;
            }

            isProcessing = true;
            RaisePropertyChanged(x => x.CanRefreshSamstilling);
            sybevelService.ProcessMedicationText(Context.Patient.Id, Context.MedicationInfoText, MedicationTextProcessed);
        }

        /// <summary>
        /// A row's "new prescription": the medication search opens with the row's name and the chosen
        /// medicine (or template) is prescribed.
        /// </summary>
        public void NewPrescription(string medicationName)
        {
            var currentMedications = CurrentMedications;
            var search = medicineSearchPresenter.ShowS11InNormalMode(medicationName, true, false, currentMedications);
            if (search == null)
            {
                return;
            }

            CreateOrEditItemResults results = null;
            if (search.SelectedTemplateId != Guid.Empty)
            {
                results = createPrescriptionFromTemplate.CreatePrescription(Context.Patient, search.SelectedTemplateId, search.MedicationWarnings, !search.MedicationWarningsHaveBeenShown,
                    currentMedications, Context.User.Preferences.InteractionPopups, Context.User.Preferences.ShowDoubleMedicationPopups);
            }
            else if (!(search.SelectedItem == null && search.SelectedFreeTextMedication == null) || search.IsPreparationSelected())
            {
                // Without the LIB's anticoagulant-journal questions the prescription is made without
                // company dispensing (AK) mode.
                results = s15Presenter.CreateNewPrescription(search, currentMedications, Context.User.Preferences.InteractionPopups, Context.User.Preferences.ShowDoubleMedicationPopups, false);
            }

            if (results != null && results.Result != null)
            {
                S00.AddPrescription(results.Result);
                RefreshSamstilling();
            }
        }

        /// <summary>
        /// A row's "change": the LIB prescription is changed (S15); the new one replaces it in the lists.
        /// </summary>
        public void ChangePrescription(Guid? vibItemId)
        {
            if (vibItemId == null)
            {
                return;
            }

            var oldPrescription = vibService.GetVibItemInfo(vibItemId.Value, Context.Patient.Id, false);
            if (oldPrescription == null)
            {
                return;
            }

            var newPrescription = changer.Change(Context.Patient.LimitedInfo, oldPrescription, Context.AdmissionDateTime, CurrentMedications, Context.User);
            if (newPrescription != null)
            {
                S00.ExchangePrescriptions(new List<VibItemInfoBase> { newPrescription }, oldPrescription);
                RefreshSamstilling();
            }
        }

        /// <summary>
        /// A row's "stop": the LIB prescription is stopped through the stop dialog (S27); one stopped
        /// today leaves the lists.
        /// </summary>
        public void StopPrescription(Guid? vibItemId)
        {
            if (vibItemId == null)
            {
                return;
            }

            VibItemInfoBase prescription = LibItemInfos.FirstOrDefault(x => x.VibItemId == vibItemId.Value)
                                           ?? vibService.GetVibItemInfo(vibItemId.Value, Context.Patient.Id, false);
            if (prescription == null)
            {
                return;
            }

            var stopped = s27Presenter.ShowS27(new List<StopItem> { StopItem.FromVibItemInfo(prescription, prescription.DisplayName, false) }, true, true);
            if (stopped.StoppedOrConfirmedStoppedToday.Contains(prescription.VibItemId))
            {
                S00.RemovePrescriptions(new List<VibItemInfoBase> { prescription });
            }
            if (stopped.StoppedOrConfirmedStoppedToday.Any() || stopped.Stopped.Any())
            {
                RefreshSamstilling();
            }
        }

        private List<LibItemInfo> CurrentMedications
        {
            get { return S00 != null ? S00.CurrentMedicationList : LibItemInfos.ToList(); }
        }

        private void MedicationTextProcessed(IResult<SybevelOutput> result)
        {
            isProcessing = false;
            if (result.Successful)
            {
                HighlightedText = result.Value.HighlightedMedicationText;
                // Sorted by ATC code as the presenter sorts the first result; row n of both lists is one match.
                var medbyatc = result.Value.Matches.OrderBy(x => !string.IsNullOrWhiteSpace(x.Item1.Atc) ? x.Item1.Atc : x.Item2.Atc).ToList();
                Lib = new ObservableCollection<SybevelMedicationItemWrapper>(medbyatc.Select(x => new SybevelMedicationItemWrapper(x.Item1, NewPrescription, ChangePrescription, StopPrescription)));
                ProposedChanges = new ObservableCollection<SybevelMedicationItemWrapper>(medbyatc.Select(x => new SybevelMedicationItemWrapper(x.Item2, NewPrescription, ChangePrescription, StopPrescription)));
                LibItemInfos = result.Value.Lib;
            }
            RaisePropertyChanged(x => x.CanRefreshSamstilling);
        }
    }
}
