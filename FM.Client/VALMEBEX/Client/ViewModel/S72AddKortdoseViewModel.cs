using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using VALMEBEX.Client.Framework;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Registering or editing a local kortdose (S72): its short and long description, the
    /// periods of its encoding (amount over a number of days, which the prescription screen uses
    /// for the expected yearly use) and, when opened from a medication, the link between the
    /// kortdose and that medication with its dose unit. The S72 presenter hands back Kortdose when
    /// WasSaved.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS72)]
    public class S72AddKortdoseViewModel : ViewModelBase<S72AddKortdoseViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IKortdoseService kortdoseService;

        private string title;
        private bool isEditing;
        private bool isCreating;
        private bool isSearching;
        private bool editPeriods;
        private Visibility editPeriodsVisibility = Visibility.Visible;
        private bool editKortdoseEnabled;
        private bool structuredDosingRegistration;
        private bool addMedicationLink;
        private string shortDescription;
        private string longDescription;
        private bool limitedMaxDays;
        private ObservableCollection<ShortDosePeriod> periods = new ObservableCollection<ShortDosePeriod>();

        public S72AddKortdoseViewModel(IViewNavigator navigator, IKortdoseService kortdoseService)
        {
            this.navigator = navigator;
            this.kortdoseService = kortdoseService;
        }

        public string Title
        {
            get { return title; }
            set { title = value; RaisePropertyChanged(() => Title); }
        }

        public bool IsEditing
        {
            get { return isEditing; }
            set { isEditing = value; RaisePropertyChanged(() => IsEditing); }
        }

        public bool IsCreating
        {
            get { return isCreating; }
            set { isCreating = value; RaisePropertyChanged(() => IsCreating); }
        }

        /// <summary>
        /// Set while the short text is filled from a kortdose that was looked up; the view then
        /// keeps the kortdose read-only.
        /// </summary>
        public bool IsSearching
        {
            get { return isSearching; }
            set { isSearching = value; RaisePropertyChanged(() => IsSearching); }
        }

        public bool EditPeriods
        {
            get { return editPeriods; }
            set { editPeriods = value; RaisePropertyChanged(() => EditPeriods); }
        }

        public Visibility EditPeriodsVisibility
        {
            get { return editPeriodsVisibility; }
            set { editPeriodsVisibility = value; RaisePropertyChanged(() => EditPeriodsVisibility); }
        }

        public bool EditKortdoseEnabled
        {
            get { return editKortdoseEnabled; }
            set { editKortdoseEnabled = value; RaisePropertyChanged(() => EditKortdoseEnabled); }
        }

        /// <summary>
        /// True when the kortdose is made from a structured dosing (its periods come from the
        /// doserings).
        /// </summary>
        public bool StructuredDosingRegistration
        {
            get { return structuredDosingRegistration; }
            set { structuredDosingRegistration = value; RaisePropertyChanged(() => StructuredDosingRegistration); }
        }

        /// <summary>
        /// When set, saving also links the kortdose to the medication (MedicationId, MedicationType)
        /// with DoseUnit.
        /// </summary>
        public bool AddMedicationLink
        {
            get { return addMedicationLink; }
            set { addMedicationLink = value; RaisePropertyChanged(() => AddMedicationLink); }
        }

        public string MedicationName { get; set; }
        public string MedicationId { get; set; }
        public MedicationType MedicationType { get; set; }
        public CodedValue DoseUnit { get; set; }

        /// <summary>
        /// The structured doserings the kortdose is registered from (ShowInRegisterModeWithStructuredDosing).
        /// </summary>
        public List<Dosering> Doserings { get; set; }

        /// <summary>
        /// The kortdose edited; null while registering a new one.
        /// </summary>
        public Kortdose SelectedKortdose { get; set; }

        public string ShortDescription
        {
            get { return shortDescription; }
            set { shortDescription = value; RaisePropertyChanged(() => ShortDescription); }
        }

        public string LongDescription
        {
            get { return longDescription; }
            set { longDescription = value; RaisePropertyChanged(() => LongDescription); }
        }

        /// <summary>
        /// When set the periods are the whole treatment; otherwise the last period repeats.
        /// </summary>
        public bool LimitedMaxDays
        {
            get { return limitedMaxDays; }
            set { limitedMaxDays = value; RaisePropertyChanged(() => LimitedMaxDays); }
        }

        public ObservableCollection<ShortDosePeriod> Periods
        {
            get { return periods; }
            set { periods = value; RaisePropertyChanged(() => Periods); }
        }

        /// <summary>
        /// The kortdose saved (after Save).
        /// </summary>
        public Kortdose Kortdose { get; private set; }

        public bool WasSaved { get; private set; }

        /// <summary>
        /// Shows the texts of the kortdose edited.
        /// </summary>
        public void UpdateSelectedKortdose()
        {
            if (SelectedKortdose != null)
            {
                ShortDescription = SelectedKortdose.ShortDose;
                LongDescription = SelectedKortdose.Description;
            }
        }

        /// <summary>
        /// The periods of the kortdose's stored encoding; a new kortdose starts with one empty period.
        /// </summary>
        public void InitializePeriods()
        {
            var encoding = SelectedKortdose != null && !string.IsNullOrEmpty(SelectedKortdose.Value)
                ? kortdoseService.GetKortdoseEncodingForKortdose(SelectedKortdose.Value)
                : null;

            if (encoding != null && encoding.Periods != null && encoding.Periods.Any())
            {
                Periods = new ObservableCollection<ShortDosePeriod>(encoding.Periods);
                LimitedMaxDays = encoding.LimitedMaxDays;
            }
            else
            {
                Periods = new ObservableCollection<ShortDosePeriod> { new ShortDosePeriod() };
                LimitedMaxDays = false;
            }
        }

        public void AddPeriod()
        {
            Periods.Add(new ShortDosePeriod());
        }

        public void RemovePeriod()
        {
            if (Periods.Count > 1)
            {
                Periods.RemoveAt(Periods.Count - 1);
            }
        }

        /// <summary>
        /// The encoding to store: the structured doserings' periods when the kortdose is made from
        /// them, else the periods entered; null when there is none to store.
        /// </summary>
        public ShortDoseEncoding BuildEncoding(string kortdoseValue)
        {
            List<ShortDosePeriod> encodingPeriods;
            if (Doserings != null && Doserings.Any())
            {
                encodingPeriods = Doserings.Select(ToPeriod).ToList();
            }
            else if (EditPeriods)
            {
                encodingPeriods = Periods.Where(x => x.Days > 0).ToList();
            }
            else
            {
                return null;
            }

            if (!encodingPeriods.Any())
            {
                return null;
            }

            return new ShortDoseEncoding { ShortDoseValue = kortdoseValue, Periods = encodingPeriods, LimitedMaxDays = LimitedMaxDays };
        }

        /// <summary>
        /// One period per dosering: its days from start to end (one day when it has no end), the
        /// amount its fixed-time doses give over those days.
        /// (The dosering's end is the day after its last day.)
        /// </summary>
        private static ShortDosePeriod ToPeriod(Dosering dosering)
        {
            var start = dosering.Starttidspunkt.ToDateTime();
            var end = dosering.Sluttidspunkt.ToDateTime();
            var days = start.HasValue && end.HasValue ? Math.Max(1, (end.Value.Date - start.Value.Date).Days) : 1;

            var dailyAmount = (dosering.DoseFastTidspunkt ?? new List<DoseFastTidspunkt>())
                .Where(x => x.Mengde != null)
                .Sum(x => x.Mengde.V ?? 0);

            return new ShortDosePeriod { Dosering = dosering, Days = days, Amount = dailyAmount * days };
        }

        public void Save()
        {
            if (string.IsNullOrWhiteSpace(ShortDescription))
            {
                return;
            }

            if (SelectedKortdose == null)
            {
                // A local kortdose's code value is its short text.
                var value = ShortDescription.Trim();
                var id = kortdoseService.AddKortdose(value, ShortDescription, LongDescription);
                Kortdose = new Kortdose { Id = id, Value = value, ShortDose = ShortDescription, Description = LongDescription };
            }
            else
            {
                Kortdose = SelectedKortdose;
                if (EditKortdoseEnabled && !SelectedKortdose.IsFromFest)
                {
                    Kortdose.ShortDose = ShortDescription;
                    Kortdose.Description = LongDescription;
                    kortdoseService.UpdateKortdose(Kortdose);
                }
            }

            var encoding = BuildEncoding(Kortdose.Value);
            if (encoding != null)
            {
                kortdoseService.SaveKortdoseEncoding(encoding);
            }

            if (AddMedicationLink && !string.IsNullOrEmpty(MedicationId))
            {
                kortdoseService.AddMedicationLink(Kortdose.Id, MedicationType, MedicationId, DoseUnit);
            }

            WasSaved = true;
            navigator.Close(this);
        }

        public void Cancel()
        {
            WasSaved = false;
            navigator.Close(this);
        }
    }
}
