/*
 * Stores one day's dose as typed text in six time-of-day slots and parses numbers from that text
 * on demand for the description, emptiness, validity and daily total. Each Display setter raises
 * change notifications for itself, its numeric twin and Description. Each numeric setter writes
 * through its Display setter, so both entry paths go through the same notifications. The six
 * strings are the only state; no other member holds data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using FM.Client.Framework;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing {
    /// <summary>
    /// Each of the six slots stores the text the user typed; the double value is parsed from it on
    /// every read. Text that does not parse counts as no amount.
    /// </summary>
    public class TimeslotDosing : DosingPerDay {
        /// <summary>
        /// Nothing caches the parsed numbers, so every read of a slot, Description, IsEmpty,
        /// IsValid or TotalDosingPerDay parses the text again.
        /// </summary>
        private string morningDisplay;
        private string midMorningDisplay;
        private string middayDisplay;
        private string afternoonDisplay;
        private string eveningDisplay;
        private string nightDisplay;

        public string MorningDisplay {
            get { return morningDisplay; }
            set {
                // The text is stored unchanged, including blanks and text that is not a number;
                // validity is decided only when the derived members are read.
                morningDisplay = value;
                // Morning and Description are derived from this text, so they are raised here too;
                // without them, bound views would keep showing stale values. IsEmpty, IsValid and
                // TotalDosingPerDay are not raised by these setters.
                RaisePropertyChanged("MorningDisplay");
                RaisePropertyChanged("Description");
                RaisePropertyChanged("Morning");
            }
        }

        /// <summary>
        /// Parsing uses the current culture, so "0,5" and "0.5" are read differently from one
        /// locale to another.
        /// </summary>
        public double? Morning {
            get {
                double mResult;
                // TryParse returns false for null, empty or non-numeric text, so a cleared slot
                // reads as null rather than 0. For example, "abc" gives null, while "2" gives 2.
                if (double.TryParse(MorningDisplay, out mResult)) {
                    return mResult;
                }
                return null;
            }
            // Writing a number formats it with the current culture, so it reads back through the
            // same parse.
            set { MorningDisplay = value == null ? null : value.Value.ToString(); }
        }

        public string MidMorningDisplay {
            get { return midMorningDisplay; }
            set {
                // Same pattern as the morning slot: store the text, then notify the text,
                // Description and the parsed value.
                midMorningDisplay = value;
                RaisePropertyChanged("MidMorningDisplay");
                RaisePropertyChanged("Description");
                RaisePropertyChanged("MidMorning");
            }
        }

        public double? MidMorning {
            get {
                double mResult;
                // As with Morning, text that does not parse gives null here.
                if (double.TryParse(MidMorningDisplay, out mResult)) {
                    return mResult;
                }
                return null;
            }
            // Setting null clears the text and blanks the slot. Setting 0 stores "0", which parses
            // back as 0: it appears in Description but does not make the dosing non-empty.
            set { MidMorningDisplay = value == null ? null : value.Value.ToString(); }
        }

        public string MiddayDisplay {
            get { return middayDisplay; }
            set {
                middayDisplay = value;
                RaisePropertyChanged("MiddayDisplay");
                RaisePropertyChanged("Description");
                RaisePropertyChanged("Midday");
            }
        }

        public double? Midday {
            get {
                double mResult;
                if (double.TryParse(MiddayDisplay, out mResult)) {
                    return mResult;
                }
                return null;
            }
            // Going through MiddayDisplay means this write raises the same three notifications as
            // typing into the box.
            set { MiddayDisplay = value == null ? null : value.Value.ToString(); }
        }

        public string AfternoonDisplay {
            get { return afternoonDisplay; }
            set {
                afternoonDisplay = value;
                RaisePropertyChanged("AfternoonDisplay");
                RaisePropertyChanged("Description");
                RaisePropertyChanged("Afternoon");
            }
        }

        public double? Afternoon {
            get {
                double mResult;
                if (double.TryParse(AfternoonDisplay, out mResult)) {
                    return mResult;
                }
                return null;
            }
            // A null value clears the afternoon text, and any other value is stored as its
            // formatted string.
            set { AfternoonDisplay = value == null ? null : value.Value.ToString(); }
        }

        public string EveningDisplay {
            get { return eveningDisplay; }
            set {
                eveningDisplay = value;
                RaisePropertyChanged("EveningDisplay");
                RaisePropertyChanged("Description");
                RaisePropertyChanged("Evening");
            }
        }

        public double? Evening {
            get {
                double mResult;
                if (double.TryParse(EveningDisplay, out mResult)) {
                    return mResult;
                }
                return null;
            }
            // The round trip goes double, then string, then double, so a value whose default
            // string form loses precision can read back slightly different.
            set { EveningDisplay = value == null ? null : value.Value.ToString(); }
        }

        public string NightDisplay {
            get { return nightDisplay; }
            set {
                nightDisplay = value;
                RaisePropertyChanged("NightDisplay");
                RaisePropertyChanged("Description");
                RaisePropertyChanged("Night");
            }
        }

        public double? Night {
            get {
                double mResult;
                if (double.TryParse(NightDisplay, out mResult)) {
                    return mResult;
                }
                return null;
            }
            // Writing the night amount replaces whatever text the user typed in that slot.
            set { NightDisplay = value == null ? null : value.Value.ToString(); }
        }

        /// <summary>
        /// Amounts are joined in slot order and empty slots are skipped, so which slot each number
        /// belongs to is not kept. For example, morning 1, evening 2 gives "1+2".
        /// </summary>
        public override string Description {
            get {
                var results = new List<string>();
                if (Morning.HasValue) {
                    // The {0} format uses the current culture, so 0.5 prints as "0,5" where a
                    // comma is the decimal mark. Zero amounts are included, so morning 0 and
                    // evening 2 give "0+2".
                    results.Add(string.Format("{0}", Morning.Value));
                }
                if (MidMorning.HasValue) {
                    results.Add(string.Format("{0}", MidMorning.Value));
                }
                if (Midday.HasValue) {
                    results.Add(string.Format("{0}", Midday.Value));
                }
                if (Afternoon.HasValue) {
                    results.Add(string.Format("{0}", Afternoon.Value));
                }
                if (Evening.HasValue) {
                    results.Add(string.Format("{0}", Evening.Value));
                }
                if (Night.HasValue) {
                    results.Add(string.Format("{0}", Night.Value));
                }
                // With no parseable slots the list is empty and string.Join returns an empty
                // string.
                return string.Join("+", results);
            }
        }

        /// <summary>
        /// A slot counts only if it holds a value above zero, so a schedule of all zeros or blanks
        /// is empty.
        /// </summary>
        public override bool IsEmpty {
            get {
                // For example, morning "0", night "abc" and the other slots blank: no slot is
                // above zero, so the dosing counts as empty.
                return !((Morning.HasValue && Morning.Value > 0.0) || (MidMorning.HasValue && MidMorning.Value > 0.0)
                         || (Midday.HasValue && Midday.Value > 0.0) || (Afternoon.HasValue && Afternoon.Value > 0.0)
                         || (Evening.HasValue && Evening.Value > 0.0) || (Night.HasValue && Night.Value > 0.0));
            }
        }

        /// <summary>
        /// At least one positive amount is needed, and no negative amount is allowed. Zero amounts
        /// are allowed next to positive ones.
        /// </summary>
        public override bool IsValid {
            get {
                // Worked cases: morning 1 and evening -1 is not empty but has a negative, so it is
                // invalid; all zeros is empty, so it is invalid; morning 0 and night 1 is valid.
                return !IsEmpty
                       && !(
                           (Morning.HasValue && Morning.Value < 0.0) || (MidMorning.HasValue && MidMorning.Value < 0.0)
                           || (Midday.HasValue && Midday.Value < 0.0) || (Afternoon.HasValue && Afternoon.Value < 0.0)
                           || (Evening.HasValue && Evening.Value < 0.0) || (Night.HasValue && Night.Value < 0.0));
            }
        }

        /// <summary>
        /// Blank and unparseable slots add nothing. For example, 1 + 0.5 + 2 gives 3.5.
        /// </summary>
        public override double TotalDosingPerDay {
            get {
                // Negative amounts are added as they are, so the total can fall below a slot's
                // value when IsValid is false. For example, 2 and -1 give 1.
                double result = 0.0;
                if (Morning.HasValue) {
                    result += Morning.Value;
                }
                if (MidMorning.HasValue) {
                    result += MidMorning.Value;
                }
                if (Midday.HasValue) {
                    result += Midday.Value;
                }
                if (Afternoon.HasValue) {
                    result += Afternoon.Value;
                }
                if (Evening.HasValue) {
                    result += Evening.Value;
                }
                if (Night.HasValue) {
                    result += Night.Value;
                }
                return result;
            }
        }
    }
}
