/*
 * Abstract dosing row carrying the dose date, the prescriber and the prescription's creation date.
 * Only the creation date can be set after construction. DateFormatted is recomputed from Date on
 * every read.
 */
using System;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.ViewModel.HelperClasses.S92
{
    public abstract class AkJournalDosingLine : AkJournalLine
    {
        protected AkJournalDosingLine(DateTime date, string prescribedBy, DateTime prescriptionCreatedDate)
        {
            Date = date;
            PrescribedBy = prescribedBy;
            PrescriptionCreatedDate = prescriptionCreatedDate;
        }

        public string DateFormatted => I18NProperties.Instance.ShortDate(Date);

        public DateTime Date { get; private set; }

        public string PrescribedBy { get; private set; }

        public DateTime PrescriptionCreatedDate { get; set; }
    }
}
