using System;
using System.ComponentModel;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
    /// <summary>
    /// One row of the simple structured dosing table (C11, S15): a period of days, counted from
    /// the dosing's start day (day 1), and the dose given morning, midday, evening and night in
    /// that period. The rows are linked (PreviousDose, NextDose): a row starts the day after the
    /// row before it ends, and takes that row's dose unit.
    /// </summary>
    public class SimpleStructuredDose : INotifyPropertyChanged
    {
        private readonly ICodingSystems codingSystems;
        private CodedValue doseUnit;
        private int? firstDay;
        private int? lastDay;
        private double? morning;
        private double? midday;
        private double? evening;
        private double? night;

        public SimpleStructuredDose(ICodingSystems codingSystems, CodedValue doseUnit)
        {
            this.codingSystems = codingSystems;
            this.doseUnit = doseUnit;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SimpleStructuredDose PreviousDose { get; set; }

        public SimpleStructuredDose NextDose { get; set; }

        public CodedValue DoseUnit
        {
            get { return doseUnit; }
            set
            {
                doseUnit = value;
                OnPropertyChanged(nameof(DoseUnit));
                OnPropertyChanged(nameof(DoseUnitDisplay));
            }
        }

        public string DoseUnitDisplay => doseUnit?.DN;

        /// <summary>
        /// First day of the period (1 = the dosing's start day); empty for an empty row.
        /// </summary>
        public int? FirstDay
        {
            get { return firstDay; }
            set { firstDay = value; OnPropertyChanged(nameof(FirstDay)); }
        }

        /// <summary>
        /// Last day of the period; empty means the period runs on (until the treatment stops).
        /// </summary>
        public int? LastDay
        {
            get { return lastDay; }
            set
            {
                lastDay = value;
                OnPropertyChanged(nameof(LastDay));
                NextDose?.RefreshDayRange(true);
            }
        }

        public double? Morning
        {
            get { return morning; }
            set { morning = value; OnDoseChanged(nameof(Morning)); }
        }

        public double? Midday
        {
            get { return midday; }
            set { midday = value; OnDoseChanged(nameof(Midday)); }
        }

        public double? Evening
        {
            get { return evening; }
            set { evening = value; OnDoseChanged(nameof(Evening)); }
        }

        public double? Night
        {
            get { return night; }
            set { night = value; OnDoseChanged(nameof(Night)); }
        }

        /// <summary>
        /// A row without any dose is empty (and not part of the dosing).
        /// </summary>
        public bool IsEmpty => !morning.HasValue && !midday.HasValue && !evening.HasValue && !night.HasValue;

        public bool HasDose => !IsEmpty;

        /// <summary>
        /// The row's period starts the day after the previous row's period ends (day 1 for the
        /// first row); an empty row has no period. With notify set the change is announced.
        /// </summary>
        public void RefreshDayRange(bool notify)
        {
            if (IsEmpty)
            {
                firstDay = null;
                lastDay = null;
            }
            else if (PreviousDose == null || PreviousDose.IsEmpty)
            {
                firstDay = 1;
            }
            else if (PreviousDose.LastDay.HasValue)
            {
                firstDay = PreviousDose.LastDay + 1;
            }
            if (notify)
            {
                OnPropertyChanged(nameof(FirstDay));
                OnPropertyChanged(nameof(LastDay));
            }
        }

        /// <summary>
        /// Sets the unit by its display name (the unit stays as it is when none has that name).
        /// </summary>
        public void SetDoseUnit(string doseUnitName)
        {
            var unit = codingSystems?.DoseringEnhet.All.FirstOrDefault(x => x.DN == doseUnitName);
            if (unit != null)
            {
                DoseUnit = unit;
            }
        }

        /// <summary>
        /// The period ends on the treatment's stop date, counted from the dosing's start date
        /// (fromDate is day 1); no stop date leaves the period open.
        /// </summary>
        public void SetTreatmentStopDate(DateTime fromDate, DateTime? stopDate)
        {
            LastDay = stopDate.HasValue ? (int?)((stopDate.Value.Date - fromDate.Date).Days + 1) : null;
        }

        /// <summary>
        /// Empties the row (the unit is kept).
        /// </summary>
        public void Clear()
        {
            morning = midday = evening = night = null;
            firstDay = lastDay = null;
            OnPropertyChanged(string.Empty);
        }

        private void OnDoseChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            RefreshDayRange(true);
            NextDose?.RefreshDayRange(true);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
