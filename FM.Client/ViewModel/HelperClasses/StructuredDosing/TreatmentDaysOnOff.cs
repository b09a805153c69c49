/*
 * On/off day pattern with a count of days on and a count of days off, each raising its own change
 * notification.
 */
namespace FM.Client.ViewModel.HelperClasses.StructuredDosing {
    public class TreatmentDaysOnOff : TreatmentDays {
        private int? daysOn;
        private int? daysOff;

        public int? DaysOn {
            get { return daysOn; }
            set {
                daysOn = value;
                RaisePropertyChanged("DaysOn");
            }
        }

        public int? DaysOff {
            get { return daysOff; }
            set {
                daysOff = value;
                RaisePropertyChanged("DaysOff");
            }
        }

        public override bool IsValid {
            // Valid only when both counts are set and both are above zero.
            get { return (DaysOn.HasValue && DaysOff.HasValue) && (DaysOn.Value > 0 && DaysOff.Value > 0); }
        }
    }
}
