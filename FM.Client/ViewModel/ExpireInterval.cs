using System;
using System.ComponentModel;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// One of the consent periods the institution has configured (C08): a count of days, weeks,
    /// months or years from the day the consent is registered. Selecting it makes the consent
    /// expire at the end of that period.
    /// </summary>
    public class ExpireInterval : INotifyPropertyChanged
    {
        private bool isSelected;

        public ExpireInterval(Guid id, string text, int count, M95PeriodType periodType, bool isDefault)
        {
            Id = id;
            Text = text;
            Count = count;
            PeriodType = periodType;
            IsDefault = isDefault;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Guid Id { get; }

        public string Text { get; }

        public int Count { get; }

        public M95PeriodType PeriodType { get; }

        public bool IsDefault { get; }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }
        }

        /// <summary>
        /// The date the period ends when it starts on the given day.
        /// </summary>
        public DateTime CalculateExpireDate(DateTime from)
        {
            switch (PeriodType)
            {
                case M95PeriodType.Week:
                    return from.AddDays(7 * Count);
                case M95PeriodType.Month:
                    return from.AddMonths(Count);
                case M95PeriodType.Year:
                    return from.AddYears(Count);
                default:
                    return from.AddDays(Count);
            }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
