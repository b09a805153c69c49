using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Advanced structured dosing (S78): a chain of dosing periods (first and last day, the doses
    /// of a day, the pattern of treatment days), shown week by week in a calendar, with what the
    /// dosing follows (dose by + comment) and whether it may be combined with other medications.
    /// Ok keeps the dosages for the presenter; Cancel drops them (the presenter then returns null).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS78)]
    public class S78AdvancedStructuredDosingViewModel : ViewModelBase<S78AdvancedStructuredDosingViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Weeks shown after the start when the last dosage has no end.
        /// </summary>
        private const int OpenEndedWeeksShown = 4;

        private readonly IViewNavigator navigator;
        private readonly IWeeklyDosingGenerator weeklyDosingGenerator;
        private readonly IStartWebBrowser webBrowser;

        private ObservableCollection<StructuredDosage> dosages;
        private StructuredDosage selectedDosage;
        private List<WeeklyDosing> weeklyDosings = new List<WeeklyDosing>();
        private CodedString selectedDoseByItem;
        private string doseByComment;
        private bool notToBeCombinedWithOtherMeds;
        private bool showS72;
        private IS15PrescribableItem prescribableItem;

        public S78AdvancedStructuredDosingViewModel(IViewNavigator navigator, IWeeklyDosingGenerator weeklyDosingGenerator, IStartWebBrowser webBrowser)
        {
            this.navigator = navigator;
            this.weeklyDosingGenerator = weeklyDosingGenerator;
            this.webBrowser = webBrowser;

            // The view builds its menu of external information sources once, when it is made, so
            // the links are those of the context current then.
            var context = navigator != null ? navigator.CurrentContext : null;
            Hyperlinks = (context != null ? context.ResponsibleInstitutionHyperlinks : null) ?? new List<Hyperlink>();
        }

        public string Title => I18N.S78AdvancedDosingDialogTitle;

        public IList<Hyperlink> Hyperlinks { get; private set; }

        /// <summary>
        /// A link is looked up for a medication, so there must be one.
        /// </summary>
        public bool CanViewHyperlink => PrescribableItem != null;

        public IS15PrescribableItem PrescribableItem
        {
            get { return prescribableItem; }
            set
            {
                prescribableItem = value;
                RaisePropertyChanged(() => PrescribableItem);
                RaisePropertyChanged(() => CanViewHyperlink);
            }
        }

        public MedicationWarnings MedicationWarnings { get; set; }
        public IList<LibItemInfo> OtherMedicationsList { get; set; }
        public KortdoseListWrapper KortdoseList { get; set; }
        public KortdoseAndDoseUnit SelectedKortdose { get; set; }

        /// <summary>
        /// The kortdose chosen for the dosing when it is not among the medication's linked kortdoses
        /// (the caller then links it).
        /// </summary>
        public KortdoseAndDoseUnit NotLinkedKortdose
        {
            get
            {
                if (SelectedKortdose == null || KortdoseList == null)
                {
                    return null;
                }

                return KortdoseList.KortdoseList.Any(x => x.Item != null && x.Item.Id == SelectedKortdose.Id) ? null : SelectedKortdose;
            }
        }

        /// <summary>
        /// Set when the user asks to register the dosing as a new kortdose (S72) after closing.
        /// </summary>
        public bool ShowS72
        {
            get { return showS72; }
            set { showS72 = value; RaisePropertyChanged(() => ShowS72); }
        }

        public CodedValue SelectedDoseUnit { get; private set; }

        public CodedString SelectedDoseByItem
        {
            get { return selectedDoseByItem; }
            set { selectedDoseByItem = value; RaisePropertyChanged(() => SelectedDoseByItem); }
        }

        public string DoseByComment
        {
            get { return doseByComment; }
            set { doseByComment = value; RaisePropertyChanged(() => DoseByComment); }
        }

        public bool NotToBeCombinedWithOtherMeds
        {
            get { return notToBeCombinedWithOtherMeds; }
            set { notToBeCombinedWithOtherMeds = value; RaisePropertyChanged(() => NotToBeCombinedWithOtherMeds); }
        }

        public ObservableCollection<StructuredDosage> Dosages
        {
            get { return dosages; }
            set { dosages = value; RaisePropertyChanged(() => Dosages); }
        }

        public StructuredDosage SelectedDosage
        {
            get { return selectedDosage; }
            set { selectedDosage = value; RaisePropertyChanged(() => SelectedDosage); }
        }

        /// <summary>
        /// The calendar: the dosing week by week from the first dosage's first day.
        /// </summary>
        public List<WeeklyDosing> WeeklyDosings
        {
            get { return weeklyDosings; }
            set { weeklyDosings = value; RaisePropertyChanged(() => WeeklyDosings); }
        }

        /// <summary>
        /// Starts the dialog with the dosages of the prescription (none: one empty period from
        /// today).
        /// </summary>
        public void InitializeDosing(IList<StructuredDosage> structuredDosages, bool notToBeCombinedWithOtherMedications, CodedString doseBy, string comment, CodedValue doseUnit)
        {
            SelectedDoseUnit = doseUnit;
            SelectedDoseByItem = doseBy;
            DoseByComment = comment;
            NotToBeCombinedWithOtherMeds = notToBeCombinedWithOtherMedications;

            var list = structuredDosages != null && structuredDosages.Any()
                ? structuredDosages.ToList()
                : new List<StructuredDosage> { NewDosage(DateTime.Today) };

            StructuredDosage previous = null;
            foreach (var dosage in list)
            {
                dosage.DoseUnit = doseUnit;
                dosage.PreviousDose = previous;
                if (previous != null)
                {
                    previous.NextDose = dosage;
                }
                previous = dosage;
            }

            Dosages = new ObservableCollection<StructuredDosage>(list);
            SelectedDosage = Dosages.First();
            RefreshCalendar();
        }

        private StructuredDosage NewDosage(DateTime? firstDay)
        {
            return new StructuredDosage
            {
                FirstDay = firstDay,
                DoseUnit = SelectedDoseUnit,
                Dosing = new FixedTimeDosing(),
                TreatmentDayPattern = new TreatmentDaysInterval { DaysBetween = 1 }
            };
        }

        /// <summary>
        /// Adds a period after the last one, starting the day after its last day.
        /// </summary>
        public void AddDosage()
        {
            var last = Dosages.Last();
            var dosage = NewDosage(last.LastDay.HasValue ? last.LastDay.Value.AddDays(1) : (DateTime?)null);
            dosage.PreviousDose = last;
            last.NextDose = dosage;
            Dosages.Add(dosage);
            SelectedDosage = dosage;
            RefreshCalendar();
        }

        /// <summary>
        /// Removes the selected period (the first one stays) and joins its neighbours.
        /// </summary>
        public void RemoveDosage()
        {
            var dosage = SelectedDosage;
            if (dosage == null || Dosages.Count <= 1)
            {
                return;
            }

            if (dosage.PreviousDose != null)
            {
                dosage.PreviousDose.NextDose = dosage.NextDose;
            }
            if (dosage.NextDose != null)
            {
                dosage.NextDose.PreviousDose = dosage.PreviousDose;
            }

            Dosages.Remove(dosage);
            SelectedDosage = Dosages.First();
            RefreshCalendar();
        }

        /// <summary>
        /// Recomputes the calendar from the dosages: from the first day of the first period to the
        /// last day of the last (some weeks when it has no end).
        /// </summary>
        public void RefreshCalendar()
        {
            var withStart = Dosages?.Where(x => x.FirstDay.HasValue).ToList();
            if (withStart == null || !withStart.Any())
            {
                WeeklyDosings = new List<WeeklyDosing>();
                return;
            }

            var begin = withStart.Min(x => x.FirstDay.Value);
            var last = Dosages.Last();
            var end = last.LastDay ?? (last.FirstDay ?? begin).AddDays(7 * OpenEndedWeeksShown - 1);
            var latestLastDay = Dosages.Where(x => x.LastDay.HasValue).Select(x => x.LastDay.Value).DefaultIfEmpty(end).Max();
            if (latestLastDay > end)
            {
                end = latestLastDay;
            }

            WeeklyDosings = weeklyDosingGenerator.GetWeeklyDosing(begin, end, Dosages.ToList());
        }

        /// <summary>
        /// The calendar week (counted from 1) in which the selected period starts; null without one.
        /// </summary>
        public int? GetCurrentSelectedWeekNumber()
        {
            if (SelectedDosage == null || !SelectedDosage.FirstDay.HasValue || WeeklyDosings == null || !WeeklyDosings.Any())
            {
                return null;
            }

            var firstWeek = weeklyDosingGenerator.GetFirstDateOfWeek(WeeklyDosings.First().WeekBeginDate);
            var selectedWeek = weeklyDosingGenerator.GetFirstDateOfWeek(SelectedDosage.FirstDay.Value);
            return (int)((selectedWeek - firstWeek).TotalDays / 7) + 1;
        }

        /// <summary>
        /// Opens the link for the medication (name, ATC, the name's first word, the active
        /// ingredients).
        /// </summary>
        public void OpenHyperlink(Hyperlink hyperlink)
        {
            if (hyperlink == null || PrescribableItem == null)
            {
                return;
            }

            var name = PrescribableItem.MedicationDescriptionString ?? string.Empty;
            var spaceIndex = name.IndexOf(" ", StringComparison.Ordinal);
            var firstWord = spaceIndex < 0 ? name : name.Substring(0, spaceIndex);
            var activeIngredients = PrescribableItem.VirkestoffList != null && PrescribableItem.VirkestoffList.Any()
                ? string.Join(",", PrescribableItem.VirkestoffList)
                : null;

            webBrowser.OpenExternalLink(hyperlink.Url, name, PrescribableItem.Atc, firstWord, activeIngredients);
        }

        /// <summary>
        /// All periods must be valid (a start, no overlap with the one before, an end when one
        /// follows, valid doses and day pattern).
        /// </summary>
        public bool CanOk => Dosages != null && Dosages.All(x => x.IsValid);

        public void Ok()
        {
            if (!CanOk)
            {
                return;
            }

            // Empty trailing periods are allowed in the form but are no dosing.
            while (Dosages.Any() && Dosages.Last().IsEmpty)
            {
                var trailing = Dosages.Last();
                if (trailing.PreviousDose != null)
                {
                    trailing.PreviousDose.NextDose = null;
                }
                Dosages.Remove(trailing);
            }

            navigator.Close(this);
        }

        public void Cancel()
        {
            Dosages = null;
            navigator.Close(this);
        }
    }
}
