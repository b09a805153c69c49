/*
 * Edits a medication's structured dosing as a fixed number of simple dose rows, and keeps an
 * equivalent structured dosing, a stop date and a Dssn text in step with those rows. Initialize
 * converts the incoming doserings into rows, or leaves the rows empty when the doserings cannot be
 * expressed simply. It then pads the rows to the row limit and subscribes to row and collection
 * changes. A row change runs UpdateStructuredDosingAndRelated, which rebuilds StructuredDosing
 * from the non-empty rows, derives StopDate and looks up a Dssn, preferring a matching known
 * kortdose. StopDate and Dssn changes reach listeners through DosingChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities.DoseConverter;
using Alvitia.DoseConverter;
using Dosering = Alvitia.DoseConverter.DataModel.Forskrivning.V2010_04_01.Dosering;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
namespace FM.Client.ViewModel {
    public class C11SimpleStructuredDosingViewModel : ViewModelBase<C11SimpleStructuredDosingViewModel>, IEditSimpleStructuredDosing {
        private readonly ICodingSystems codingSystems;
        private readonly IClock clock;
        private readonly IStructuredDosageConverter structuredDosageConverter;
        private readonly IDoseConverter doseConverter;
        private readonly IMedicationService medicationService;
        /// <summary>
        /// Row count that InitializeStructuredDosing pads the collection up to; it comes from
        /// Initialize's maxRows argument, which is 3 by default.
        /// </summary>
        private int maxRowsForStructuredDosing;
        private DateTime? treatmentStart;
        private DateTime? firstDelivery;
        /// <summary>
        /// Taken from the incoming structured dosing and passed into every conversion; it is reset
        /// to null and empty when every row is empty.
        /// </summary>
        private CodedString doseBy;
        private string doseByComment;
        /// <summary>
        /// Unit given to rows added during padding; chosen in Initialize.
        /// </summary>
        private CodedValue doseUnit;
        private bool notToBeCombinedWithOtherMedications;
        /// <summary>
        /// Kortdoses known for the medication, loaded in Initialize; they supply the default unit
        /// and the candidates for Dssn matching.
        /// </summary>
        private IEnumerable< KortdoseAndDoseUnit> KnownKortdoses;
        public event PropertyChangedEventHandler DosingChanged;
        /// <summary>
        /// Names of the properties forwarded through DosingChanged; each read builds a new list.
        /// </summary>
        public List< string> PropertyChangedNames => new List< string> { "Dssn", "StopDate" };

        /// <summary>
        /// Clears all structured dosing data and updates the related values.
        /// </summary>
        public void Clear() {
            // Rebuilding with null gives maxRows empty rows, so the update that follows finds no
            // non-empty row and resets StructuredDosing and Dssn.
            ClearStructuredDosing();
            UpdateStructuredDosingAndRelated();
        }

        public C11SimpleStructuredDosingViewModel(ICodingSystems codingSystems, IClock clock, IStructuredDosageConverter structuredDosageConverter, IDoseConverter doseConverter, IMedicationService medicationService) {
            this.codingSystems = codingSystems;
            this.clock = clock;
            this.structuredDosageConverter = structuredDosageConverter;
            this.doseConverter = doseConverter;
            this.medicationService = medicationService;
        }

        public void Initialize(IList< Common.DataModel.Forskrivning.V2013_10_08.Dosering> dosering, bool noCombinations, string medicationId, CodedValue dosingUnit, DateTime? treatmentStartDate = null, DateTime? firstDeliveryDate = null, int maxRows = 3) {
            treatmentStart = treatmentStartDate;
            firstDelivery = firstDeliveryDate;
            maxRowsForStructuredDosing = maxRows;
            notToBeCombinedWithOtherMedications = noCombinations;
            KnownKortdoses = medicationService.GetKortdosesForMedicationId(medicationId);
            StructuredDosing = structuredDosageConverter.Convert(dosering, notToBeCombinedWithOtherMedications);
            
            // Unit precedence is the first known kortdose that has a unit, then the caller's unit,
            // then the coding system's plain dose unit; an existing structured dosing overrides
            // this below.
            doseUnit = KnownKortdoses?.FirstOrDefault(k => k?.DoseUnit != null)?.DoseUnit ?? dosingUnit ?? codingSystems.DoseringEnhet.Dose;

            IList< SimpleStructuredDose> simpleDosing = null;
            if(StructuredDosing != null) {
                doseBy = StructuredDosing.DoseBy;
                doseByComment = StructuredDosing.DoseByComment;
                doseUnit = StructuredDosing.DoseUnit;

                // Rows are dated relative to GetRelativeDateForSsd; a null result means the dosing
                // cannot be shown as simple rows, so it is flagged advanced and the rows start
                // empty.
                simpleDosing = structuredDosageConverter.ConvertToSimpleDosing(StructuredDosing.Doserings, GetRelativeDateForSsd());
                IsAdvanced = simpleDosing == null;
            }

            InitializeStructuredDosing(simpleDosing);
            //Callbacks
            CallbackFor(x => x.StopDate).Is(() => OnDosingChanged("StopDate"));
            CallbackFor(x => x.Dssn).Is(() => OnDosingChanged("Dssn"));
        }

        public bool IsAdvanced { get; private set; }

        /// <summary>
        /// Returns true if all data is empty
        /// </summary>
        public bool IsEmpty {
            get {
                // Also true when the collection has no rows, since All on an empty sequence
                // returns true.
                return SimpleStructuredDosing.All(ssd => ssd.IsEmpty);
            }
        }

        private void InitializeStructuredDosing(IEnumerable< SimpleStructuredDose> doses) {
            // Incoming rows are all kept even beyond maxRows; padding only adds rows when there
            // are fewer.
            SimpleStructuredDosing = doses != null ? new ObservableCollection< SimpleStructuredDose>(doses) : new ObservableCollection< SimpleStructuredDose>();

            for(var i = SimpleStructuredDosing.Count; i < maxRowsForStructuredDosing; i++) {
                SimpleStructuredDosing.Add(new SimpleStructuredDose(codingSystems, doseUnit));
            }

            // Linking runs before the CollectionChanged subscription, so the initial chain is
            // built directly; later adds and removes relink through the handler.
            UpdateStructuredDoseLinkedList();

            SimpleStructuredDosing.CollectionChanged += StructuredDosingCollectionChanged;

            foreach(var structuredDose in SimpleStructuredDosing) {
                structuredDose.PropertyChanged += OnSimpleStructuredDoseChange;
            }
        }

        public ICommand DeleteStructuredDoseItemClicked {
            get { return Command.Is(DeleteStructuredDoseItem); }
        }

        public ICommand ClearStructuredDosingClicked {
            get { return Command.Is(Clear); }
        }

        private void DeleteStructuredDoseItem() {
            if(SimpleDose != null) {
                // Clear the selected item and move it to the end of the list
                var clearing = SimpleDose;
                // Removing and re-adding keeps the row count constant; each of the two collection
                // changes relinks the chain, so the cleared row becomes last and the others close
                // the gap.
                SimpleStructuredDosing.Remove(SimpleDose);
                clearing.Clear();
                SimpleStructuredDosing.Add(clearing);
            }
        }

        private void ClearStructuredDosing() {
            InitializeStructuredDosing(null);
            StopDate = null;
        }

        private DateTime? GetRelativeDateForSsd() {
            // With now on day 10, a start on day 12 and a delivery on day 15 give day 15, while a
            // start on day 5 and a delivery on day 8 give day 10; a null date makes its comparison
            // false, so it is passed over.
            if(treatmentStart >= clock.Now)
                return firstDelivery > treatmentStart ? firstDelivery : treatmentStart;
            
            return firstDelivery > clock.Now ? firstDelivery : clock.Now;
        }

        private void OnSimpleStructuredDoseChange(object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
            // A unit change rebuilds only when some row is non-empty and all non-empty rows share
            // one unit code; mixed units leave StructuredDosing as it was until they agree. Any
            // other property change always rebuilds.
            if(propertyChangedEventArgs.PropertyName.Equals("DoseUnit") || propertyChangedEventArgs.PropertyName.Equals("DoseUnitDisplay")) {
                var units = SimpleStructuredDosing.Where(ssd => ssd.IsEmpty == false).Select(s => s.DoseUnit.V).ToList();
                var firstUnit = units.FirstOrDefault();
                if (firstUnit != null && (units.Count == 1 || units.All(u => u.Equals(firstUnit))))
                    UpdateStructuredDosingAndRelated();
            } else {
                UpdateStructuredDosingAndRelated();
            }
        }

        private void StructuredDosingCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            UpdateStructuredDoseLinkedList();
        }

        /// <summary>
        /// Chains rows through PreviousDose and NextDose and copies each predecessor's unit onto
        /// the next row, so every row ends up with the first row's unit; day ranges are refreshed
        /// only after all links are set.
        /// </summary>
        private void UpdateStructuredDoseLinkedList() {
            for(int i = 0; i < SimpleStructuredDosing.Count; i++) {
                SimpleStructuredDose dose = SimpleStructuredDosing[i];
                if(i == 0) {
                    dose.PreviousDose = null;
                } else {
                    dose.PreviousDose = SimpleStructuredDosing[i - 1];
                    dose.DoseUnit = dose.PreviousDose.DoseUnit;
                }
                dose.NextDose = i == SimpleStructuredDosing.Count - 1 ? null : SimpleStructuredDosing[i + 1];
            }

            foreach(var ssd in SimpleStructuredDosing) {
                ssd.RefreshDayRange(false);
            }
        }

        private void OnDosingChanged(string propertyName) {
            DosingChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void UpdateStructuredDosingAndRelated() {
            // Structured dosing exists only while at least one row is non-empty; its unit comes
            // from the first such row.
            if(SimpleStructuredDosing.Any(x => !x.IsEmpty)) {
                //Convert to struktdoser
                var date = GetRelativeDateForSsd();
                StructuredDosing = new AdvancedStructuredDosingInfo {
                    Doserings = structuredDosageConverter.Convert(SimpleStructuredDosing, date, doseBy, doseByComment),
                    DoseByComment = doseByComment,
                    DoseBy = doseBy,
                    DoseUnit = SimpleStructuredDosing.First(x => x.IsEmpty == false).DoseUnit,
                    NotToBeCombinedWithOtherMedications = notToBeCombinedWithOtherMedications
                };

                SetStopDateByStructuredDosingIfNeeded();
            } else {
                // With all rows empty, the structured result, the dose-by data and Dssn are reset,
                // but StopDate is left as it is.
                StructuredDosing = null;
                doseBy = null;
                doseByComment = string.Empty;
                Dssn = string.Empty;
            }

            // Valider SSD (+ med cross-scope til DC): Matcher DSSN SSD'en?
            if(StructuredDosing != null) {
                // The Dssn is first computed from the new doserings; when a known kortdose has the
                // same structured dosing, the medication service's Dssn for that kortdose in the
                // current unit replaces it.
                var doserings = StructuredDosing.Doserings.Select(x => x.ToDoseConverterDosering()).ToList();
                var kortdose = doseConverter.GetDssnKortdoseList(doserings, false);
                if(kortdose != null && !string.IsNullOrEmpty(kortdose.Dssn)) {
                    var dssn = kortdose.Dssn;

                    // Ordering by the bool puts kortdoses whose DN contains a plus sign first, so
                    // they are tried before the rest; the first match ends the search.
                    foreach(var knownKortdose in KnownKortdoses.OrderByDescending(x => x.ShortDose.DN.Contains("+"))) {
                        var ssdConvert = structuredDosageConverter.Convert(knownKortdose);
                        if(ssdConvert?.Doserings != null && ssdConvert.Doserings.Any()) {
                            var matchesStructuredDosing = doseConverter.MatchStructuredDosing(doserings, ssdConvert.Doserings.Select(x => x.ToDoseConverterDosering()).ToList());

                            if(matchesStructuredDosing) {
                                var dssnAndDoseUnit = medicationService.GetKortdose(knownKortdose.ShortDose.V, StructuredDosing.DoseUnit);
                                if(dssnAndDoseUnit?.Dssn != null) {
                                    dssn = dssnAndDoseUnit.Dssn;
                                }
                                break;
                            }
                        }
                    }

                    // When the converter returns no Dssn, this assignment is skipped and Dssn
                    // keeps its previous value.
                    Dssn = dssn;
                }
            }
        }

        private void SetStopDateByStructuredDosingIfNeeded() {
            // Update stopdate
            if(StructuredDosing?.Doserings != null && StructuredDosing.Doserings.Any() && StructuredDosing.Doserings.Last().Sluttidspunkt != null && StructuredDosing.Doserings.Last().Sluttidspunkt.ToDateTime().HasValue) {
                // For example, a last period ending on the 20th gives a StopDate on the 19th.
                var lastTimeForSSD = StructuredDosing.Doserings.Last().Sluttidspunkt.ToDateTime();
                if(lastTimeForSSD.HasValue) {
                    // Set StopDate from the end of the last dosing period.
                    StopDate = lastTimeForSSD.Value.AddDays(-1); // Arkivsinstruks dosering: StopDate=end - 24 h
                }
            }

        }
        #region Properties

        /// <summary>
        /// The setters below assign the value and raise change notification on every set, even when
        /// the value is unchanged.
        /// </summary>
        private AdvancedStructuredDosingInfo structureddosing;
        public AdvancedStructuredDosingInfo StructuredDosing {
            get {
                return structureddosing;
            }
            set {
                structureddosing = value;
                RaisePropertyChanged("StructuredDosing");
            }
        }

        private SimpleStructuredDose simpledose;
        /// <summary>
        /// The selected row, which DeleteStructuredDoseItem clears and moves to the end.
        /// </summary>
        public SimpleStructuredDose SimpleDose {
            get {
                return simpledose;
            }
            set {
                simpledose = value;
                RaisePropertyChanged("SimpleDose");
            }
        }

        private ObservableCollection< SimpleStructuredDose> simplestructureddosing;
        public ObservableCollection< SimpleStructuredDose> SimpleStructuredDosing {
            get {
                return simplestructureddosing;
            }
            set {
                simplestructureddosing = value;
                RaisePropertyChanged("SimpleStructuredDosing");
            }
        }

        private DateTime? stopdate;
        /// <summary>
        /// Setting this also raises DosingChanged through the callback registered in Initialize, as
        /// does setting Dssn.
        /// </summary>
        public DateTime? StopDate {
            get {
                return stopdate;
            }
            set {
                stopdate = value;
                RaisePropertyChanged("StopDate");
            }
        }

        private string dssn;
        public string Dssn {
            get {
                return dssn;
            }
            set {
                dssn = value;
                RaisePropertyChanged("Dssn");
            }
        }

        private bool isenabled;
        public bool IsEnabled {
            get {
                return isenabled;
            }
            set {
                isenabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }
        #endregion

    }
}
