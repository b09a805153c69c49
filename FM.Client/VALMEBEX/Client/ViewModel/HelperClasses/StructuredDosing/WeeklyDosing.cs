using System;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;

namespace VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing
{
    /// <summary>
    /// Holds one week of dosing as plain values for binding: a text entry and a highlight flag for
    /// each weekday for the first medicine, text entries for a second and a third medicine, and
    /// week dates, a description, an empty flag and a weekly total. Each text and highlight setter
    /// stores the value as given and raises a change notification under its own property name. The
    /// dates, IsEmpty and TotalAmountInWeek are auto-properties, so they raise no notification.
    /// Nothing here parses the texts, checks them or derives the total or the empty flag from them;
    /// callers set all of these values.
    /// </summary>
    public class WeeklyDosing : ViewModelData
    {
        /// <summary>
        /// Texts for the first medicine, one per weekday. They stay null until they are set, and
        /// the getters return null in that case.
        /// </summary>
        private string mondayDosing;
        private string tuesdayDosing;
        private string wednesdayDosing;
        private string thursdayDosing;
        private string fridayDosing;
        private string saturdayDosing;
        private string sundayDosing;
        /// <summary>
        /// Holds free text for the whole week, separate from the texts for each day.
        /// </summary>
        private string weekDescription;
        /// <summary>
        /// Highlight flags for the first medicine's days. They are false until set.
        /// </summary>
        private bool mondayDosingHighlight;
        private bool tuesdayDosingHighlight;
        private bool wednesdayDosingHighlight;
        private bool thursdayDosingHighlight;
        private bool fridayDosingHighlight;
        private bool saturdayDosingHighlight;
        private bool sundayDosingHighlight;

        /// <summary>
        /// Second medicine's texts for each day. These have no highlight flags.
        /// </summary>
        private string mondayDosing_Medicine2;
        private string tuesdayDosing_Medicine2;
        private string wednesdayDosing_Medicine2;
        private string thursdayDosing_Medicine2;
        private string fridayDosing_Medicine2;
        private string saturdayDosing_Medicine2;
        private string sundayDosing_Medicine2;

        /// <summary>
        /// Third medicine's texts for each day. These have no highlight flags.
        /// </summary>
        private string mondayDosing_Medicine3;
        private string tuesdayDosing_Medicine3;
        private string wednesdayDosing_Medicine3;
        private string thursdayDosing_Medicine3;
        private string fridayDosing_Medicine3;
        private string saturdayDosing_Medicine3;
        private string sundayDosing_Medicine3;

        /// <summary>
        /// Until assigned, both hold default(DateTime). Nothing here checks that the start date
        /// comes before the end date. Bound views are not told when they change.
        /// </summary>
        public DateTime WeekBeginDate { get; set; }
        public DateTime WeekEndDate { get; set; }

        /// <summary>
        /// The notification is raised on every assignment, even when the value is unchanged. The
        /// string literal must match the property name exactly, or bound views miss the update;
        /// keep the two in step if you rename.
        /// </summary>
        public string MondayDosing
        {
            get { return mondayDosing; }
            set
            {
                mondayDosing = value;
                RaisePropertyChanged("MondayDosing");
            }
        }

        /// <summary>
        /// Follows the same pattern as MondayDosing: the value is stored as given, then the
        /// notification is raised.
        /// </summary>
        public string TuesdayDosing
        {
            get { return tuesdayDosing; }
            set
            {
                tuesdayDosing = value;
                RaisePropertyChanged("TuesdayDosing");
            }
        }

        public string WednesdayDosing
        {
            get { return wednesdayDosing; }
            set
            {
                wednesdayDosing = value;
                RaisePropertyChanged("WednesdayDosing");
            }
        }

        public string ThursdayDosing
        {
            get { return thursdayDosing; }
            set
            {
                thursdayDosing = value;
                RaisePropertyChanged("ThursdayDosing");
            }
        }

        public string FridayDosing
        {
            get { return fridayDosing; }
            set
            {
                fridayDosing = value;
                RaisePropertyChanged("FridayDosing");
            }
        }

        public string SaturdayDosing
        {
            get { return saturdayDosing; }
            set
            {
                saturdayDosing = value;
                RaisePropertyChanged("SaturdayDosing");
            }
        }

        public string SundayDosing
        {
            get { return sundayDosing; }
            set
            {
                sundayDosing = value;
                RaisePropertyChanged("SundayDosing");
            }
        }

        /// <summary>
        /// Raises a notification like the day properties do. It is not rebuilt when a day text
        /// changes.
        /// </summary>
        public string WeekDescription
        {
            get { return weekDescription; }
            set
            {
                weekDescription = value;
                RaisePropertyChanged("WeekDescription");
            }
        }

        /// <summary>
        /// Stores a display flag and raises a notification. Whether a day is highlighted is decided
        /// entirely by the caller.
        /// </summary>
        public bool MondayDosingHighlight
        {
            get { return mondayDosingHighlight; }
            set
            {
                mondayDosingHighlight = value;
                RaisePropertyChanged("MondayDosingHighlight");
            }
        }

        public bool TuesdayDosingHighlight
        {
            get { return tuesdayDosingHighlight; }
            set
            {
                tuesdayDosingHighlight = value;
                RaisePropertyChanged("TuesdayDosingHighlight");
            }
        }

        public bool WednesdayDosingHighlight
        {
            get { return wednesdayDosingHighlight; }
            set
            {
                wednesdayDosingHighlight = value;
                RaisePropertyChanged("WednesdayDosingHighlight");
            }
        }

        public bool ThursdayDosingHighlight
        {
            get { return thursdayDosingHighlight; }
            set
            {
                thursdayDosingHighlight = value;
                RaisePropertyChanged("ThursdayDosingHighlight");
            }
        }

        public bool FridayDosingHighlight
        {
            get { return fridayDosingHighlight; }
            set
            {
                fridayDosingHighlight = value;
                RaisePropertyChanged("FridayDosingHighlight");
            }
        }

        public bool SaturdayDosingHighlight
        {
            get { return saturdayDosingHighlight; }
            set
            {
                saturdayDosingHighlight = value;
                RaisePropertyChanged("SaturdayDosingHighlight");
            }
        }

        public bool SundayDosingHighlight
        {
            get { return sundayDosingHighlight; }
            set
            {
                sundayDosingHighlight = value;
                RaisePropertyChanged("SundayDosingHighlight");
            }
        }

        /// <summary>
        /// This is not an override of DosingPerDay.IsEmpty, because this class derives from
        /// ViewModelData directly. It is not worked out from the day texts, so it can disagree with
        /// them unless the caller keeps it in step.
        /// </summary>
        public bool IsEmpty { get; set; }

        #region Medicine2

        /// <summary>
        /// Same pattern as the first medicine's day properties, with notification names that end in
        /// _Medicine2.
        /// </summary>
        public string MondayDosing_Medicine2
        {
            get { return mondayDosing_Medicine2; }
            set
            {
                mondayDosing_Medicine2 = value;
                RaisePropertyChanged("MondayDosing_Medicine2");
            }
        }

        public string TuesdayDosing_Medicine2
        {
            get { return tuesdayDosing_Medicine2; }
            set
            {
                tuesdayDosing_Medicine2 = value;
                RaisePropertyChanged("TuesdayDosing_Medicine2");
            }
        }

        public string WednesdayDosing_Medicine2
        {
            get { return wednesdayDosing_Medicine2; }
            set
            {
                wednesdayDosing_Medicine2 = value;
                RaisePropertyChanged("WednesdayDosing_Medicine2");
            }
        }

        public string ThursdayDosing_Medicine2
        {
            get { return thursdayDosing_Medicine2; }
            set
            {
                thursdayDosing_Medicine2 = value;
                RaisePropertyChanged("ThursdayDosing_Medicine2");
            }
        }

        public string FridayDosing_Medicine2
        {
            get { return fridayDosing_Medicine2; }
            set
            {
                fridayDosing_Medicine2 = value;
                RaisePropertyChanged("FridayDosing_Medicine2");
            }
        }

        public string SaturdayDosing_Medicine2
        {
            get { return saturdayDosing_Medicine2; }
            set
            {
                saturdayDosing_Medicine2 = value;
                RaisePropertyChanged("SaturdayDosing_Medicine2");
            }
        }

        public string SundayDosing_Medicine2
        {
            get { return sundayDosing_Medicine2; }
            set
            {
                sundayDosing_Medicine2 = value;
                RaisePropertyChanged("SundayDosing_Medicine2");
            }
        }

        #endregion Medicine2

        #region Medicine3

        /// <summary>
        /// Same pattern again, with notification names that end in _Medicine3.
        /// </summary>
        public string MondayDosing_Medicine3
        {
            get { return mondayDosing_Medicine3; }
            set
            {
                mondayDosing_Medicine3 = value;
                RaisePropertyChanged("MondayDosing_Medicine3");
            }
        }

        public string TuesdayDosing_Medicine3
        {
            get { return tuesdayDosing_Medicine3; }
            set
            {
                tuesdayDosing_Medicine3 = value;
                RaisePropertyChanged("TuesdayDosing_Medicine3");
            }
        }

        public string WednesdayDosing_Medicine3
        {
            get { return wednesdayDosing_Medicine3; }
            set
            {
                wednesdayDosing_Medicine3 = value;
                RaisePropertyChanged("WednesdayDosing_Medicine3");
            }
        }

        public string ThursdayDosing_Medicine3
        {
            get { return thursdayDosing_Medicine3; }
            set
            {
                thursdayDosing_Medicine3 = value;
                RaisePropertyChanged("ThursdayDosing_Medicine3");
            }
        }

        public string FridayDosing_Medicine3
        {
            get { return fridayDosing_Medicine3; }
            set
            {
                fridayDosing_Medicine3 = value;
                RaisePropertyChanged("FridayDosing_Medicine3");
            }
        }

        public string SaturdayDosing_Medicine3
        {
            get { return saturdayDosing_Medicine3; }
            set
            {
                saturdayDosing_Medicine3 = value;
                RaisePropertyChanged("SaturdayDosing_Medicine3");
            }
        }

        public string SundayDosing_Medicine3
        {
            get { return sundayDosing_Medicine3; }
            set
            {
                sundayDosing_Medicine3 = value;
                RaisePropertyChanged("SundayDosing_Medicine3");
            }
        }

        #endregion Medicine3

        /// <summary>
        /// This is an auto-property with no notification, and nothing here sums the day texts into
        /// it. A view bound to it shows a new value only when it reads the property again.
        /// </summary>
        public double TotalAmountInWeek { get; set; }
    }
}
