/*
 * Interval day pattern holding a single DaysBetween count.
 */
namespace FM.Client.ViewModel.HelperClasses.StructuredDosing {
    public class TreatmentDaysInterval : TreatmentDays {
        private int? daysBetween;

        public int? DaysBetween {
            get { return daysBetween; }
            set {
                daysBetween = value;
                RaisePropertyChanged("DaysBetween");
            }
        }

        public override bool IsValid {
            // Null counts as 0, so only a positive value is valid.
            get { return DaysBetween.GetValueOrDefault(0) > 0; }
        }
    }
}
