/*
 * Dosing row that adds only a Dssn string to the shared date and prescriber data; it has no
 * structured dose fields.
 */
using System;

namespace VALMEBEX.Client.ViewModel.HelperClasses.S92
{
    public class AkJournalTextDosingLine : AkJournalDosingLine
    {
        public AkJournalTextDosingLine(DateTime date, string prescribedBy, DateTime prescriptionCreatedDate, string dssn) : base(date, prescribedBy, prescriptionCreatedDate)
        {
            Dssn = dssn;
        }

        public string Dssn { get; private set; }
    }
}
