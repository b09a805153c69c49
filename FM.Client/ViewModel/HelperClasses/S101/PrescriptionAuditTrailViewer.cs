/*
 * Adapts one prescription audit search result for display, passing its fields through and adding
 * two derived texts: the event type and a user-friendly timestamp formatted against the given
 * clock.
 */
using System;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S101
{
    public class PrescriptionAuditTrailViewer
    {
        private readonly PrescriptionAuditInfoSearchResult item;
        private readonly I18NProperties i18N;
        private readonly IClock clock;

        public PrescriptionAuditTrailViewer(PrescriptionAuditInfoSearchResult item, I18NProperties i18N, IClock clock)
        {
            this.item = item;
            this.i18N = i18N;
            this.clock = clock;
        }

        /// <summary>
        /// Any operation other than Reject is shown with the undo text.
        /// </summary>
        public string OperationDescription => item.Operation == PrescriptionOperation.Reject ? this.i18N.S101EventTypeReject : this.i18N.S101EventTypeUndo;
        public string FormattedTimeStamp => i18N.UserFriendlyDateTime(item.TimeStamp, clock);
        public string PatientName => item.PatientName;
        public string Username => item.Username;
        public DateTime TimeStamp => item.TimeStamp;
        public Guid Id => item.Id;
    }
}
