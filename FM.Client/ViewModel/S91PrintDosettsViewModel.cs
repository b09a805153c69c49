/*
 * Backs a dialog for choosing the week to print dosetts for, with options to include stopped items
 * or limit output to dosetts. The week can be given as a date or as a year and week number, and
 * the callbacks registered in Initialize keep both forms in step. A date is moved to its Monday
 * and yields year, week and end date. A week number yields its Monday date and rolls over into the
 * neighbouring year when out of range. IsDateChanging and IsWeekChanging stop each conversion from
 * undoing the other, and the caller reads Confirmed after Save or Cancel closes the dialog.
 */
using System;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S91;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS91)]
    public class S91PrintDosettsViewModel : ViewModelBase<S91PrintDosettsViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        private string title;
        private bool cansave;
        private bool includestopped;
        private bool dosettsonly;
        private DateTime? dateselected;
        private string enddate;
        private int? year;
        private int? weekofyear;
        private Visibility enddatevisibility;
        private bool isfullyactive;

        public string Title
        {
            get { return this.title; }
            set
            {
                this.title = value;
                this.RaisePropertyChanged(x => x.Title);
            }
        }

        public bool CanSave
        {
            get { return this.cansave; }
            set
            {
                this.cansave = value;
                this.RaisePropertyChanged(x => x.CanSave);
            }
        }

        public bool IncludeStopped
        {
            get { return this.includestopped; }
            set
            {
                this.includestopped = value;
                this.RaisePropertyChanged(x => x.IncludeStopped);
            }
        }

        public bool DosettsOnly
        {
            get { return this.dosettsonly; }
            set
            {
                this.dosettsonly = value;
                this.RaisePropertyChanged(x => x.DosettsOnly);
            }
        }

        public DateTime? DateSelected
        {
            get { return this.dateselected; }
            set
            {
                this.dateselected = value;
                this.RaisePropertyChanged(x => x.DateSelected);
            }
        }

        public string EndDate
        {
            get { return this.enddate; }
            set
            {
                this.enddate = value;
                this.RaisePropertyChanged(x => x.EndDate);
            }
        }

        public int? Year
        {
            get { return this.year; }
            set
            {
                this.year = value;
                this.RaisePropertyChanged(x => x.Year);
            }
        }

        public int? WeekOfYear
        {
            get { return this.weekofyear; }
            set
            {
                this.weekofyear = value;
                this.RaisePropertyChanged(x => x.WeekOfYear);
            }
        }

        /// <summary>
        /// True only after Save; false after Cancel.
        /// </summary>
        public bool Confirmed { get; private set; }

        public Visibility EndDateVisibility
        {
            get { return this.enddatevisibility; }
            set
            {
                this.enddatevisibility = value;
                this.RaisePropertyChanged(x => x.EndDateVisibility);
            }
        }

        public bool IsFullyActive
        {
            get { return this.isfullyactive; }
            set
            {
                this.isfullyactive = value;
                this.RaisePropertyChanged(x => x.IsFullyActive);
            }
        }

        private readonly IClock clock;
        private readonly IViewNavigator navigator;

        public S91PrintDosettsViewModel(IViewNavigator navigator, IClock clock)
        {
            this.Title = I18N.S91Title;
            this.navigator = navigator;
            this.clock = clock;
        }

        /// <summary>
        /// The callbacks and validation rules are registered here, not in the constructor, so this
        /// runs before the dialog is used, directly or through one of the two variants below.
        /// </summary>
        public void Initialize()
        {
            this.DosettsOnly = true;
            this.IncludeStopped = false;

            this.CallbackFor(x => x.WeekOfYear).Is(this.GetWeekDates);
            this.CallbackFor(x => x.DateSelected).Is(this.GetWeekOfYear);
            this.CallbackFor(x => x.EndDate).Is(this.SetEndDateVisibility);
            this.CallbackFor(x => x.HasValidationErrors).Is(this.UpdateOkButton);

            // Assigned after the callbacks exist, so today's date is moved to its Monday and fills
            // in Year, WeekOfYear and EndDate.
            this.DateSelected = this.clock.Today;

            // A week number is required only when no date is chosen, and a date only when year or
            // week is missing, so either form on its own passes.
            this.RuleFor(x => x.WeekOfYear).When(x => !x.DateSelected.HasValue).Must(x => x.HasValue).WithMessage(I18N.S91EnterWeekOrSelectDate);
            this.RuleFor(x => x.DateSelected).When(x => !x.Year.HasValue || !x.WeekOfYear.HasValue).Must(x => x.HasValue).WithMessage(I18N.S91SelectDateOrEnterWeek);

            // Sets CanSave from the current validation state. Later changes arrive through the
            // HasValidationErrors callback.
            this.UpdateOkButton();
        }

        /// <summary>
        /// The two variants differ only in IsFullyActive, which this class sets but does not read.
        /// </summary>
        public void InitializeForWeek()
        {
            this.IsFullyActive = true;

            this.Initialize();
        }

        public void InitializeForMiniDosett()
        {
            this.IsFullyActive = false;

            this.Initialize();
        }

        private void UpdateOkButton()
        {
            this.CanSave = !this.HasValidationErrors;
        }

        private void GetWeekDates()
        {
            this.IsWeekChanging = true;

            // Skipped while GetWeekOfYear is assigning WeekOfYear, so a week computed from a date
            // does not move the date again.
            if (!this.IsDateChanging && this.Year.HasValue && this.WeekOfYear.HasValue)
            {
                // Week 1 is kept only if the year's lowest week is 1. Otherwise it steps back to
                // the previous year's highest week, and that new value re-enters this method
                // through the WeekOfYear callback.
                if (this.WeekOfYear.Value == 1)
                {
                    var low = WeekOfYearHelper.LowestWeekOfYear(this.Year.Value);

                    if (low != 1)
                    {
                        // Year is changed before WeekOfYear so the re-entered call works with the
                        // new year.
                        this.Year = this.Year - 1;
                        this.WeekOfYear = WeekOfYearHelper.HighestWeekOfYear(this.Year.Value);
                    }
                    else
                    {
                        this.DateSelected = WeekOfYearHelper.FirstDateOfWeek(this.Year.Value, this.WeekOfYear.Value);
                    }
                }
                else if (this.WeekOfYear.Value > 52)
                {
                    var high = WeekOfYearHelper.HighestWeekOfYear(this.Year.Value);

                    if (high != this.WeekOfYear.Value)
                    {
                        this.Year = this.Year + 1;
                        this.WeekOfYear = WeekOfYearHelper.LowestWeekOfYear(this.Year.Value);
                    }
                    else
                    {
                        this.DateSelected = WeekOfYearHelper.FirstDateOfWeek(this.Year.Value, this.WeekOfYear.Value);
                    }
                }
                else if (this.WeekOfYear.Value < 1)
                {
                    this.Year = this.Year - 1;
                    this.WeekOfYear = WeekOfYearHelper.HighestWeekOfYear(this.Year.Value);
                }
                else
                {
                    this.DateSelected = WeekOfYearHelper.FirstDateOfWeek(this.Year.Value, this.WeekOfYear.Value);
                }
            }

            this.IsWeekChanging = false;
        }

        private void GetWeekOfYear()
        {
            this.IsDateChanging = true;

            if (this.DateSelected.HasValue)
            {
                // In DayOfWeek, Monday is 1 and Sunday 0, so a Wednesday (3) gives -2 and moves
                // back to Monday, while a Sunday gives 1 and moves forward to the next Monday. The
                // reassignment re-enters this method, and only the Monday pass fills in the rest.
                var startDay = (int)DayOfWeek.Monday;
                var startDayDiff = startDay - (int)this.DateSelected.Value.DayOfWeek;

                if (startDayDiff != 0)
                {
                    this.DateSelected = this.DateSelected.Value.AddDays(startDayDiff);
                }
                else
                {
                    // Year comes from the Monday itself, so a Monday in late December sets that
                    // December's year.
                    this.Year = this.DateSelected.Value.Year;

                    // When GetWeekDates set the date, its week number is kept instead of being
                    // recomputed from the date.
                    if (!this.IsWeekChanging)
                    {
                        this.WeekOfYear = WeekOfYearHelper.GetWeekOfYear(this.DateSelected.Value);
                    }

                    // The end date is the Sunday six days after the Monday, written as a short
                    // date string in the current culture.
                    this.EndDate = this.DateSelected.Value.AddDays(6).ToShortDateString();
                }
            }
            else
            {
                // A cleared date empties EndDate, which collapses the end date display through
                // SetEndDateVisibility.
                this.EndDate = string.Empty;
            }

            this.IsDateChanging = false;
        }

        private void SetEndDateVisibility()
        {
            this.EndDateVisibility = string.IsNullOrEmpty(this.EndDate) ? Visibility.Collapsed : Visibility.Visible;
        }

        public bool IsDateChanging { get; private set; }

        public bool IsWeekChanging { get; private set; }

        /// <summary>
        /// Out-of-range results are corrected by GetWeekDates through the WeekOfYear callback.
        /// </summary>
        public void DecWeek()
        {
            if (this.WeekOfYear.HasValue)
            {
                this.WeekOfYear = this.WeekOfYear - 1;
            }
        }

        public void IncWeek()
        {
            if (this.WeekOfYear.HasValue)
            {
                this.WeekOfYear = this.WeekOfYear + 1;
            }
        }

        public void Cancel()
        {
            this.Confirmed = false;
            this.navigator.Close(this);
        }

        public void Save()
        {
            this.Confirmed = true;
            this.navigator.Close(this);
        }

        /// <summary>
        /// Returns Reject for every request reason, so no context change is allowed while the
        /// dialog is open.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }
    }
}
