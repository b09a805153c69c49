/*
 * Read-only grid row over one MessageLogItem. Each property returns a field of the wrapped item,
 * and FormattedDateTime renders the same timestamp as user-friendly text through the i18N helper
 * and the given clock.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S39
{
    public class MessagesDataGridItem : ViewModelBase<MessagesDataGridItem>
    {
        private readonly MessageLogItem item;
        private readonly I18NProperties i18N;
        private readonly IClock clock;

        public MessagesDataGridItem(MessageLogItem item, I18NProperties i18N, IClock clock)
        {
            this.item = item;
            this.i18N = i18N;
            this.clock = clock;
        }

        public Guid Id
        {
            get { return item.Id; }
        }

        /// <summary>
        /// Raw timestamp exposed next to FormattedDateTime, which recomputes its text from this
        /// same value on every read.
        /// </summary>
        public DateTime DateTime
        {
            get { return item.DateTime; }
        }

        public string FormattedDateTime
        {
            // The clock is passed along so the text can be worded relative to the current time.
            get { return i18N.UserFriendlyDateTime(item.DateTime, clock); }
        }

        public string State
        {
            get { return item.State; }
        }

        public string MessageType
        {
            get { return item.Type; }
        }

        public string MessageId
        {
            get { return item.MessageId; }
        }

        public string CommunicationParty
        {
            get { return item.CommunicationParty; }
        }

        public string LocalHealthcareProfessional
        {
            get { return item.HealthcareProfessional; }
        }

        public string Patient
        {
            get { return item.Patient; }
        }
    }
}
