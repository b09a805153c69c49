/*
 * Holds the bindable state of a report filter: visibility, a required flag, an open flag, a header
 * caption and a fetch command, with change events for the WPF bindings. DateFilterBase adds a
 * start and end date. Each date setter moves the other date when the two would cross, so the start
 * is never after the end. HeaderText, IsPopulated and MaxFromDate are computed from the dates and
 * the injected clock on every read, so the date setters raise change events for them by name.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Client.ViewModel.HelperClasses.S41;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.Framework;
using I18NProperties = FM.Client.ViewModel.I18NProperties;


namespace VALMEBEX.Client.ViewModel.HelperClasses.S41
{
    public abstract class FilterBase<TInfo> : IObservableFilter where TInfo : IFilter, new()
    {
        /// <summary>
        /// Set once in the constructor; DateFilterBase shows it as the header while no date is
        /// chosen and uses it as the format when no short name is given.
        /// </summary>
        protected readonly string DisplayName;

        public string Name { get; protected set; }

        protected static I18NProperties I18N
        {
            get { return I18NProperties.Instance; }
        }

        public bool IsVisible { get; set; }

        public bool MultipleSelection { get; set; }

        public  abstract string HeaderText { get; }

        private bool isRequired;
        public bool IsRequired
        {
            get { return isRequired; }
            set
            {
                isRequired = value;
                RaisePropertyChanged("IsRequired");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property names are passed as literals, so a renamed property needs its string changed
        /// too, or bindings stop updating.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool canPopulate;
        public bool CanPopulate
        {
            get { return canPopulate; }
            set
            {
                // The filter is closed before the flag is stored, so listeners see FilterOpen
                // change first and then CanPopulate.
                if (!value)
                {
                    FilterOpen = false;
                }
                canPopulate = value;
                RaisePropertyChanged("CanPopulate");
            }
        }

        public abstract bool IsPopulated { get; }

        private bool filterOpen;
        public virtual bool FilterOpen
        {
            get { return filterOpen; }
            set
            {
                filterOpen = value;
                RaisePropertyChanged("FilterOpen"); 
            }
        }

        private string commandHeader;
        public string CommandHeader
        {
            get { return commandHeader; }
            set
            {
                commandHeader = value;
                RaisePropertyChanged("CommandHeader");
            }
        }

        private ICommand fetchCommand;
        public ICommand FetchCommand
        {
            get { return fetchCommand; }
            set
            {
                fetchCommand = value;
                RaisePropertyChanged("FetchCommand");
            }
        }

        public abstract bool IsNotValid { get; }

        protected FilterBase(string displayName, bool isVisible, bool multipleSelection, bool isRequired)
        {
            DisplayName = displayName;
            IsVisible = isVisible;
            MultipleSelection = multipleSelection;
            // Raising IsRequired here reaches no one, because no handler can be attached yet.
            IsRequired = isRequired;
        }

        public virtual TInfo GetFilterInfo()
        {
            // Returns a default-constructed TInfo, which the new() constraint allows; a derived
            // filter must override this to carry its chosen values.
            return new TInfo();
        }
    }

    public abstract class DateFilterBase<TInfo> : FilterBase<TInfo> where TInfo : DateFilterBase, new()
    {
        protected readonly string ShortName;

        private DateTime? endDate;
        private DateTime? startDate;
        /// <summary>
        /// Supplies Today for MaxFromDate.
        /// </summary>
        protected IClock clock;

        public DateTime? EndDate
        {
            get { return endDate; }
            set
            {
                endDate = value;
                //If start date is outside new interval then start date = Enddate
                if (StartDate.HasValue && endDate.HasValue && endDate.Value.CompareTo(StartDate) < 0)
                {
                    StartDate = value;
                }
                // HeaderText and IsPopulated are computed from the dates, so they are announced
                // here as well.
                RaisePropertyChanged("EndDate");
                RaisePropertyChanged("HeaderText");
                RaisePropertyChanged("IsPopulated");
            } 
        }

        public DateTime? StartDate
        {
            get { return startDate; }
            set
            {
                startDate = value;
                //if EndDate has a valid value and if StartDate  is outside interval then EndDate = StartDate
                if (EndDate.HasValue && startDate.HasValue && startDate.Value.CompareTo(EndDate) > 0)
                {
                    EndDate = value;
                }
                RaisePropertyChanged("StartDate");
                RaisePropertyChanged("HeaderText");
                RaisePropertyChanged("IsPopulated");
            } 
        }

        /// <summary>
        /// Date filters always pass true for multiple selection.
        /// </summary>
        protected DateFilterBase(IClock clock, string displayName, bool isVisible, bool isRequired, string shortName = null) : base(displayName, isVisible, true, isRequired)
        {
            this.clock = clock;
            ShortName = shortName ?? displayName;
        }

        public override string HeaderText
        {
            get
            {
                // ShortName is used as a composite format string, with {0} taking StartDate and
                // {1} taking EndDate; a null date formats as empty text.
                return IsPopulated ? string.Format(ShortName, StartDate, EndDate) : DisplayName;
            }
        }

        public override bool IsPopulated
        {
            get { return EndDate.HasValue || StartDate.HasValue; }
        }

        public DateTime? MaxFromDate { 
            // The earliest of today and EndDate: with no end date it is today, and with an end
            // date of yesterday it is yesterday.
            get { return MinDate(clock.Today, EndDate); } 
        }

        /// <summary>
        /// Null counts as no limit, not as the smallest date, so a null is ignored when the other
        /// date has a value. The result is rebuilt from ticks, so its Kind is Unspecified.
        /// </summary>
        public static DateTime? MinDate(DateTime? d1, DateTime? d2)
        {
            // We have to compare by hand as min date = <null> is OK
            if (!d1.HasValue && !d2.HasValue)
            {
                return null;
            }

            if (d1.HasValue && !d2.HasValue)
            {
                return d1.Value;
            }

            if (!d1.HasValue)
            {
                return d2.Value;
            }
            // Min = earliest date
            return new DateTime(Math.Min(d1.Value.Ticks, d2.Value.Ticks));
        }
    }
}
