/*
 * Popup view model where the user picks a print week either as a date or as a year and week
 * number, with Save or Cancel closing it. Property-change callbacks keep the two forms in sync: a
 * chosen date snaps to its Monday and fills year, week and end date, while a typed week sets the
 * date and rolls across year boundaries. The IsDateChanging and IsWeekChanging flags stop each
 * sync step from writing back into the value that triggered it. Initialize, reached through
 * InitializeForWeek or InitializeForMiniDosette, must run before use because it wires the
 * callbacks and validation rules.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS91)]
    public class S91PrintDosettesViewModel : ViewModelBase<S91PrintDosettesViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// Each backing field is set only through its property, whose change notification drives
        /// the callbacks registered in Initialize.
        /// </summary>
        private string title;
        private bool cansave;
        private bool includestopped;
        private bool dosettesonly;
        private DateTime? dateselected;
        private string enddate;
        private int? year;
        private int? weekofyear;
        private Visibility enddatevisibility;
        private bool isfullyactive;

        private readonly IViewNavigator navigator;
        private readonly IClock clock;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(x => x.Title);
            }
        }

        public bool CanSave
        {
            get { return cansave; }
            set
            {
                cansave = value;
                RaisePropertyChanged(x => x.CanSave);
            }
        }
        public bool IncludeStopped
        {
            get { return includestopped; }
            set
            {
                includestopped = value;
                RaisePropertyChanged(x => x.IncludeStopped);
            }
        }
        public bool DosettesOnly
        {
            get { return dosettesonly; }
            set
            {
                dosettesonly = value;
                RaisePropertyChanged(x => x.DosettesOnly);
            }
        }
        public DateTime? DateSelected
        {
            get { return dateselected; }
            set
            {
                dateselected = value;
                RaisePropertyChanged(x => x.DateSelected);
            }
        }
        public string EndDate
        {
            get { return enddate; }
            set
            {
                enddate = value;
                RaisePropertyChanged(x => x.EndDate);
            }
        }
        public int? Year
        {
            get { return year; }
            set
            {
                year = value;
                RaisePropertyChanged(x => x.Year);
            }
        }
        public int? WeekOfYear
        {
            get { return weekofyear; }
            set
            {
                weekofyear = value;
                RaisePropertyChanged(x => x.WeekOfYear);
            }
        }
        public Visibility EndDateVisibility
        {
            get { return enddatevisibility; }
            set
            {
                enddatevisibility = value;
                RaisePropertyChanged(x => x.EndDateVisibility);
            }
        }
        public bool IsFullyActive
        {
            get { return isfullyactive; }
            set
            {
                isfullyactive = value;
                RaisePropertyChanged(x => x.IsFullyActive);
            }
        }
        /// <summary>
        /// Read after the popup closes: true only when Save closed it.
        /// </summary>
        public bool Confirmed { get; private set; }
        /// <summary>
        /// Set only while GetWeekOfYear or GetWeekDates runs, so the other method can tell the
        /// change came from the sync itself.
        /// </summary>
        public bool IsDateChanging { get; private set; }
        public bool IsWeekChanging { get; private set; }

        public S91PrintDosettesViewModel(IViewNavigator navigator, IClock clock)
        {
            Title = I18N.S91Title;

            this.navigator = navigator;
            this.clock = clock;
        }

        public void Initialize()
        {
            DosettesOnly = true;
            IncludeStopped = false;

            // Callbacks are registered before DateSelected is set to today, so that assignment
            // already fills Year, WeekOfYear and EndDate.
            this.CallbackFor(x => x.WeekOfYear)
                .Is(() => GetWeekDates());
        
            this.CallbackFor(x => x.DateSelected)
                .Is(() => GetWeekOfYear());

            this.CallbackFor(x => x.EndDate)
                .Is(() => SetEndDateVisibility());

            this.CallbackFor(x => x.HasValidationErrors)
                .Is(() => UpdateOkButton());

            DateSelected = clock.Today;

            // Together these two rules make the form valid when either a date or both year and
            // week are present.
            RuleFor(x => x.WeekOfYear).When(x => x.DateSelected == null)
                .Must(x => x != null)
                .WithMessage(I18N.S91EnterWeekOrSelectDate);

            RuleFor(x => x.DateSelected).When(x => x.Year == null || x.WeekOfYear == null)
                .Must(x => x != null)
                .WithMessage(I18N.S91SelectDateOrEnterWeek);

            // Sets CanSave explicitly once, since the HasValidationErrors callback may not have
            // fired yet.
            UpdateOkButton();
        }

        /// <summary>
        /// IsFullyActive is set before Initialize runs, and it is the only difference from
        /// InitializeForMiniDosette.
        /// </summary>
        public void InitializeForWeek()
        {
            IsFullyActive = true;
            Initialize();
        }

        public void InitializeForMiniDosette()
        {
            IsFullyActive = false;
            Initialize();
        }

        private void UpdateOkButton()
        {
            CanSave = !this.HasValidationErrors;
        }

        /// <summary>
        /// Assigning WeekOfYear inside this method re-enters it through the callback, so a year
        /// rollover ends with DateSelected set by the nested call.
        /// </summary>
        private void GetWeekDates()
        {
            IsWeekChanging = true;

            // Skipped while GetWeekOfYear is writing WeekOfYear, so a date-driven update does not
            // overwrite the date again.
            if (!IsDateChanging && Year != null && WeekOfYear != null)
            {
                if (WeekOfYear == 1)
                {
                    // Example: week 1 in a year whose lowest helper week is not 1 moves to the
                    // previous year's highest week.
                    if (HelperClasses.S91.WeekOfYearHelper.LowestWeekOfYear(Year.Value) != 1)
                    {
                        Year = Year - 1;
                        WeekOfYear = HelperClasses.S91.WeekOfYearHelper.HighestWeekOfYear(Year.Value);
                    }
                    else
                        DateSelected = HelperClasses.S91.WeekOfYearHelper.FirstDateOfWeek(Year.Value, WeekOfYear.Value);
                }
                else if (WeekOfYear > 52)
                {
                    // Example: IncWeek from 52 to 53 in a year whose highest week is 52 moves to
                    // the next year's lowest week.
                    if (HelperClasses.S91.WeekOfYearHelper.HighestWeekOfYear(Year.Value) != WeekOfYear)
                    {
                        Year = Year + 1;
                        WeekOfYear = HelperClasses.S91.WeekOfYearHelper.LowestWeekOfYear(Year.Value);
                    }
                    else
                        DateSelected = HelperClasses.S91.WeekOfYearHelper.FirstDateOfWeek(Year.Value, WeekOfYear.Value);
                }
                else if (WeekOfYear < 1)
                {
                    // Reached by DecWeek from week 1 when that week was valid, giving week 0.
                    Year = Year - 1;
                    WeekOfYear = HelperClasses.S91.WeekOfYearHelper.HighestWeekOfYear(Year.Value);
                }
                else
                    DateSelected = HelperClasses.S91.WeekOfYearHelper.FirstDateOfWeek(Year.Value, WeekOfYear.Value);
            }

            IsWeekChanging = false;
        }

        private void GetWeekOfYear()
        {
            IsDateChanging = true;

            if (DateSelected != null)
            {
                // Dates are normalised to the Monday of their week.
                const DayOfWeek firstday = DayOfWeek.Monday;

                // DayOfWeek runs Sunday=0 to Saturday=6, so Wednesday gives -2 (back two days)
                // while Sunday gives +1, moving forward to the next Monday.
                int diff = firstday - DateSelected.Value.DayOfWeek;

                // Assigning the shifted date re-enters this method through the callback, and that
                // nested call, with diff 0, fills the other fields.
                if (diff != 0)
                    DateSelected = DateSelected.Value.AddDays(diff);
                else
                {
                    // Takes the calendar year of the Monday, not a week-based year.
                    Year = DateSelected.Value.Year;

                    // When GetWeekDates set the date, the week it is handling is left as is.
                    if (!IsWeekChanging)
                        WeekOfYear = HelperClasses.S91.WeekOfYearHelper.GetWeekOfYear(DateSelected.Value);

                    // Monday plus six days gives the Sunday, formatted in the current culture's
                    // short date form.
                    EndDate = DateSelected.Value.AddDays(6).ToShortDateString();
                }
            }
            else
                EndDate = string.Empty;

            IsDateChanging = false;
        }

        /// <summary>
        /// An empty end date, which happens when no date is selected, hides the end date display.
        /// </summary>
        private void SetEndDateVisibility()
        {
            EndDateVisibility =
                (string.IsNullOrEmpty(EndDate))
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        #region Commands

        /// <summary>
        /// Only changes the number; GetWeekDates, run through the callback, handles year rollover
        /// and updates the date.
        /// </summary>
        public void DecWeek()
        {
            if (WeekOfYear != null)
                WeekOfYear = WeekOfYear - 1;
        }

        public void IncWeek()
        {
            if (WeekOfYear != null)
                WeekOfYear = WeekOfYear + 1;
        }

        /// <summary>
        /// Confirmed stays false, so callers treat the closed popup as cancelled.
        /// </summary>
        public void Cancel()
        {
            Confirmed = false;
            navigator.Close(this);
        }

        public void Save()
        {
            Confirmed = true;
            navigator.Close(this);
        }

        #endregion

        #region IContextChangeParticipant Implementation

        /// <summary>
        /// Always rejects, so no context change happens while this popup is open.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }
        #endregion
    }
}
