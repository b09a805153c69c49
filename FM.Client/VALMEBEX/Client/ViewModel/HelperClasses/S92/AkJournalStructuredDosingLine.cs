/*
 * Dosing row for structured dosing: INR range and value, next INR control, comment, weekly dose
 * and one value per weekday. Each is a string kept as given and fixed after construction.
 */
using System;

namespace VALMEBEX.Client.ViewModel.HelperClasses.S92
{
    public class AkJournalStructuredDosingLine : AkJournalDosingLine
    {
        /// <summary>
        /// prescribedBy and prescriptionCreatedDate sit between the INR values and the comment.
        /// Callers that pass arguments by position must keep this order, because most parameters
        /// are strings and a swap would not fail to compile.
        /// </summary>
        public AkJournalStructuredDosingLine(DateTime date, string inrRange, string inr, string nextInrControl, string prescribedBy, DateTime prescriptionCreatedDate, string comment, string weeklyDose, string monday, string tuesday, string wednesday, string thursday, string friday, string saturday, string sunday) : base(date, prescribedBy, prescriptionCreatedDate)
        {
            InrRange = inrRange;
            Inr = inr;
            NextInrControl = nextInrControl;
            Comment = comment;
            WeeklyDose = weeklyDose;
            Monday = monday;
            Tuesday = tuesday;
            Wednesday = wednesday;
            Thursday = thursday;
            Friday = friday;
            Saturday = saturday;
            Sunday = sunday;
        }

        public string InrRange { get; private set; }

        public string Inr { get; private set; }

        public string NextInrControl { get; private set; }

        public string Comment { get; private set; }

        public string WeeklyDose { get; private set; }
        public string Monday { get; private set; }
        public string Tuesday { get; private set; }
        public string Wednesday { get; private set; }
        public string Thursday { get; private set; }
        public string Friday { get; private set; }
        public string Saturday { get; private set; }
        public string Sunday { get; private set; }
    }
}
