using System;
using System.Globalization;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;

namespace VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing
{
    /// <summary>
    /// One dose at a fixed time of day (FixedTimeDosing's rows): the amount and the time, typed as
    /// text (hh:mm). A row with neither is the blank row; a row is valid when it is blank or has both.
    /// </summary>
    public class TimedDose : ViewModelData
    {
        private double? dose;
        private string timeAsString;

        public double? Dose
        {
            get { return dose; }
            set
            {
                dose = value;
                RaisePropertyChanged("Dose");
            }
        }

        public string TimeAsString
        {
            get { return timeAsString; }
            set
            {
                timeAsString = value;
                RaisePropertyChanged("TimeAsString");
                RaisePropertyChanged("Time");
            }
        }

        /// <summary>
        /// The time of day the text gives, or null when it is not a time (hh:mm or h:mm).
        /// </summary>
        public TimeSpan? Time
        {
            get
            {
                TimeSpan time;
                if (!string.IsNullOrWhiteSpace(timeAsString)
                    && TimeSpan.TryParseExact(timeAsString.Trim(), new[] { @"hh\:mm", @"h\:mm" }, CultureInfo.InvariantCulture, out time)
                    && time < TimeSpan.FromDays(1))
                {
                    return time;
                }
                return null;
            }
            set { TimeAsString = value?.ToString(@"hh\:mm"); }
        }

        public bool IsEmpty
        {
            get { return !Dose.HasValue && string.IsNullOrEmpty(TimeAsString); }
        }

        public override bool IsValid
        {
            get { return IsEmpty || (Dose.HasValue && Time.HasValue); }
        }
    }
}
