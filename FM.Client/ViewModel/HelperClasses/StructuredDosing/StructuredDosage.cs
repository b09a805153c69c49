/*
 * Holds one period of a structured dosage: a day range, a per-day dosing that is either time-slot
 * or fixed-time, an optional treatment day pattern and a dose unit. Periods are chained through
 * PreviousDose and NextDose, and validation reads both neighbours to keep the ranges ordered.
 * Setters raise change notifications. Changes inside the dosing and day pattern objects are
 * forwarded as Dosing and TreatmentDayPattern changes, so bound views refresh.
 */
using System;
using System.Windows;
using FM.Client.Framework;
using FM.Common.DataModel;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing {
    public class StructuredDosage : ViewModelData {
        private StructuredDosage nextDose;
        private DateTime? firstDay;
        private DateTime? lastDay;
        private DosingPerDay dosing;
        private TreatmentDays treatmentDayPattern;
        private CodedValue doseUnit;

        /// <summary>
        /// Not set by the NextDose setter, so the code that links periods has to set both
        /// directions for IsValid to see the previous period.
        /// </summary>
        public StructuredDosage PreviousDose { get; set; }

        public StructuredDosage NextDose {
            get { return nextDose; }
            set {
                nextDose = value;
                RaisePropertyChanged("NextDose");
                // Now the enable date setting should be reevaluated
                RaisePropertyChanged("HasEndDate");
            }
        }

        /// <summary>
        /// Setting true swaps in a new TimeslotDosing only when the current dosing is of another
        /// type. Setting false does nothing, so the two flags act as a pair that is switched by
        /// setting the other one true.
        /// </summary>
        public bool IsTimeslotDosing {
            get { return Dosing is TimeslotDosing; }
            set {
                if (value && !(Dosing is TimeslotDosing)) {
                    Dosing = new TimeslotDosing();
                    // Subscribing here forwards inner changes as a Dosing change; the plain Dosing
                    // setter does not subscribe.
                    Dosing.PropertyChanged += DosingPropertyChanged;
                    RaisePropertyChanged("IsFixedDosing");
                    RaisePropertyChanged("IsTimeslotDosing");
                }
            }
        }

        public bool IsFixedDosing {
            get { return Dosing is FixedTimeDosing; }
            set {
                if (value && !(Dosing is FixedTimeDosing)) {
                    Dosing = new FixedTimeDosing();
                    Dosing.PropertyChanged += DosingPropertyChanged;
                    RaisePropertyChanged("IsFixedDosing");
                    RaisePropertyChanged("IsTimeslotDosing");
                }
            }
        }

        private void DosingPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            RaisePropertyChanged("Dosing");
        }

        /// <summary>
        /// Setting true with no last day defaults it to the day after FirstDay, so first day 5
        /// gives last day 6. If FirstDay is null, LastDay stays null and the flag still reads
        /// false. Setting false clears LastDay.
        /// </summary>
        public bool HasEndDate {
            get { return LastDay != null; }
            set {
                if (value && LastDay == null) {
                    LastDay = FirstDay == null ? null : new DateTime?(FirstDay.Value.AddDays(1));
                } else if (!value) {
                    LastDay = null;
                }
                RaisePropertyChanged("HasEndDate");
            }
        }

        public DateTime? FirstDay {
            get { return firstDay; }
            set {
                firstDay = value;
                RaisePropertyChanged("FirstDay");

                // Seems we need to trigger DayRangeText as well
                RefreshDayRange();
            }
        }

        public DateTime? LastDay {
            get { return lastDay; }
            set {
                lastDay = value;
                RaisePropertyChanged("LastDay");

                // Seems we need to trigger DayRangeText as well
                RefreshDayRange();
            }
        }

        public DosingPerDay Dosing {
            get { return dosing; }
            set {
                dosing = value;
                RaisePropertyChanged("Dosing");
            }
        }

        /// <summary>
        /// Each assigned pattern gets a handler that re-raises its changes as TreatmentDayPattern.
        /// </summary>
        public TreatmentDays TreatmentDayPattern {
            get { return treatmentDayPattern; }
            set {
                treatmentDayPattern = value;
                if (treatmentDayPattern != null) {
                    treatmentDayPattern.PropertyChanged += (sender, propertyChangedEventArgs) => RaisePropertyChanged("TreatmentDayPattern");
                }
                RaisePropertyChanged("TreatmentDayPattern");
            }
        }

        public bool HasDaysBetween {
            get { return treatmentDayPattern is TreatmentDaysInterval; }
            set {
                if (value && !(treatmentDayPattern is TreatmentDaysInterval)) {
                    // Starts at 1 so the new interval pattern is valid at once. The on/off and
                    // fixed-weekday patterns below start with empty fields and stay invalid until
                    // they are filled.
                    TreatmentDayPattern = new TreatmentDaysInterval { DaysBetween = 1 };
                }
                RaisePropertyChanged("HasDaysBetween");
            }
        }

        public bool HasDaysOnOff {
            get { return treatmentDayPattern is TreatmentDaysOnOff; }
            set {
                if (value && !(treatmentDayPattern is TreatmentDaysOnOff)) {
                    TreatmentDayPattern = new TreatmentDaysOnOff();
                }
                RaisePropertyChanged("HasDaysOnOff");
            }
        }

        public bool HasFixedWeekDays {
            get { return treatmentDayPattern is TreatmentDaysFixedWeekdays; }
            set {
                if (value && !(treatmentDayPattern is TreatmentDaysFixedWeekdays)) {
                    TreatmentDayPattern = new TreatmentDaysFixedWeekdays();
                }
                RaisePropertyChanged("HasFixedWeekDays");
            }
        }

        /// <summary>
        /// Raised together because DayRangeText and DeleteItemVisibility are computed from the
        /// days.
        /// </summary>
        public void RefreshDayRange() {
            RaisePropertyChanged("FirstDay");
            RaisePropertyChanged("LastDay");
            RaisePropertyChanged("DayRangeText");
            RaisePropertyChanged("DeleteItemVisibility");
        }

        /// <summary>
        /// Gives "first→" for an open end, one date when both days match, and "first-last"
        /// otherwise. It gives an empty string whenever FirstDay is null, even if LastDay is set.
        /// </summary>
        public string DayRangeText {
            get {
                if (FirstDay != null && LastDay == null) {
                    return string.Format("{0}→", I18N.ShortDate(FirstDay));
                } else if (FirstDay == null) {
                    return string.Empty;
                } else {
                    if (FirstDay.Value == LastDay.Value) {
                        return I18N.ShortDate(FirstDay);
                    } else {
                        return string.Format("{0}-{1}", I18N.ShortDate(FirstDay), I18N.ShortDate(LastDay));
                    }
                }
            }
        }

        public Visibility DeleteItemVisibility {
            get {
                // The button is shown only when there is a next dose and that dose has no day range
                return !(NextDose == null || !string.IsNullOrEmpty(NextDose.DayRangeText)) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool IsEmpty {
            // Reads Dosing without a null check, so Dosing must be assigned before this or IsValid
            // is read.
            get { return (FirstDay == null && LastDay == null && Dosing.IsEmpty); }
        }

        public CodedValue DoseUnit {
            get { return doseUnit; }
            set {
                doseUnit = value;
                RaisePropertyChanged("DoseUnit");
            }
        }

        /// <summary>
        /// Checks run in order and the first failure decides. Touching ranges are allowed: if the
        /// previous period ends on day 10, starting on day 10 passes but starting on day 9 fails. A
        /// period followed by a non-empty one must have a last day.
        /// </summary>
        public override bool IsValid {
            get {
                if (IsEmpty && NextDose == null) {
                    // Note: If it's the last dose we don't need to check this rule - it's allowed to be empty
                    return true;
                } else {
                    // Check each of these conditions and return false if any fail
                    if (FirstDay == null) {
                        return false;
                    } else if (PreviousDose != null && PreviousDose.HasEndDate && PreviousDose.LastDay > FirstDay.Value) {
                        return false;
                    } else if (NextDose != null && !NextDose.IsEmpty && LastDay == null) {
                        return false;
                    } else if (!Dosing.IsValid) {
                        return false;
                    } else if (TreatmentDayPattern != null && !TreatmentDayPattern.IsValid) {
                        return false;
                    }
                    return true;
                }
            }
        }
    }
}
