/*
 * Describes treatment on selected weekdays, optionally alternating weeks on and off. Seven flags
 * hold the chosen days, and every change to them is reported as a FixedWeekDays change.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing {
    public class TreatmentDaysFixedWeekdays : TreatmentDays {
        private readonly ObservableCollection<bool> fixedWeekDays;
        private int? weeksOn;
        private int? weeksOff;

        public TreatmentDaysFixedWeekdays() {
            // Fixed at seven flags, all false at first. Replacing an element raises
            // CollectionChanged, which the handler forwards.
            fixedWeekDays = new ObservableCollection<bool>(new bool[7]);
            fixedWeekDays.CollectionChanged += (sender, args) => RaisePropertyChanged("FixedWeekDays");
        }

        public ObservableCollection<bool> FixedWeekDays {
            get { return fixedWeekDays; }
        }

        public int? WeeksOn {
            get { return weeksOn; }
            set {
                weeksOn = value;
                RaisePropertyChanged("WeeksOn");
            }
        }

        public int? WeeksOff {
            get { return weeksOff; }
            set {
                weeksOff = value;
                RaisePropertyChanged("WeeksOff");
            }
        }

        /// <summary>
        /// With both week counts set, the pattern is valid whatever the day flags or count values
        /// are. With neither set, at least one flag must be true. With exactly one set, it is
        /// invalid.
        /// </summary>
        public override bool IsValid {
            get {
                if (WeeksOn.HasValue && WeeksOff.HasValue) {
                    return true;
                }
                if (!WeeksOn.HasValue && !WeeksOff.HasValue) {
                    return FixedWeekDays.Any(x => x);
                }
                return false;
            }
        }
    }
}
