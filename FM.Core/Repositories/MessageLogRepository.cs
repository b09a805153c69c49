/*
 * Answers message-log queries for the admin client, patient views and status counters, opening a
 * new data context from the injected provider on every call. The two listing methods split rows
 * into two time windows: rows with a generation date are filtered on that date, and rows without
 * one are filtered on their creation time. The 24-hour counters compare the stored state and
 * message type against fixed sets, measured back from the injected clock. GetM96 finds a logged
 * M95 by message id, then its first child log row, and builds an on-hold item from both documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M95.V2021_02_01;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class MessageLogRepository : IMessageLogRepository
    {
        /// <summary>
        /// Each query method asks this provider for a new context; methods that join log rows to
        /// documents take both tables from the same context so the join is built within one
        /// context.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Supplies "now" for the 24-hour windows, so the counters follow whatever time this clock
        /// reports rather than the system time.
        /// </summary>
        private readonly IClock clock;
        private readonly IDatabaseConfiguration databaseConfiguration;
        /// <summary>
        /// Turns a patient id into the list of identity numbers that are matched against PatientFnr
        /// in the patient listing.
        /// </summary>
        private readonly IPatientRepository patientRepository;
        private const int NumberOfM96ToDeleteInATransaction = 200;

        /// <summary>
        /// Message types left out of both time-interval listings, compared by exact string against
        /// MessageType.
        /// </summary>
        private static readonly List<string> ExcludedTypes = new List<string>()
        {
            "CommunicationPartySearch",
            "SearchResult",
            "GetDetails",
            "ItemDetail"
        };

        public MessageLogRepository(
            IDataContextProvider dataContextProvider,
            IClock clock,
            IDatabaseConfiguration databaseConfiguration,
            IPatientRepository patientRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
            this.databaseConfiguration = databaseConfiguration;
            this.patientRepository = patientRepository;
        }

        /// <summary>
        /// Lists top-level rows (ParentId null) that carry no patient number and no patient name.
        /// For fromDate 1 Jan 00:00 and toDate 2 Jan 00:00, a row with no generation date created 1
        /// Jan 10:00 comes from the second query, while a row generated 31 Dec but created 1 Jan is
        /// in neither. The lower bound is inclusive and the upper bound is exclusive.
        /// </summary>
        public IList<MessageLogItem> GetAllMessagesInTimeIntervalFilteredForAdminClient(DateTime fromDate, DateTime toDate)
        {
            var messageLogEntities = this.dataContextProvider.GetNewDataContext().MessageLogEntities;

            // The patient column is built as "fnr name"; both parts are empty here, so it is
            // always a single space.
            var incomingMessages = messageLogEntities
                .Where(logEntity => logEntity.MessageGenDate >= fromDate &&
                    logEntity.MessageGenDate < toDate &&
                    logEntity.ParentId == null &&
                    !ExcludedTypes.Contains(logEntity.MessageType) &&
                    logEntity.PatientFnr == string.Empty &&
                    logEntity.PatientName == string.Empty).Select(logEntity => new MessageLogItem(
                            logEntity.Id,
                            logEntity.MessageGenDate.Value,
                            logEntity.State,
                            logEntity.MessageType,
                            logEntity.MessageId,
                            logEntity.CommunicationParty,
                            logEntity.HealthcareProfessional,
                            $"{logEntity.PatientFnr} {logEntity.PatientName}"));

            // Requiring MessageGenDate to be null keeps these rows apart from the first query, and
            // their timestamp is Created instead.
            var outgoingOrUnknownMessages = messageLogEntities.Where(logEntity => logEntity.Created >= fromDate &&
                    logEntity.Created < toDate &&
                    logEntity.MessageGenDate == null &&
                    logEntity.ParentId == null &&
                    !ExcludedTypes.Contains(logEntity.MessageType) &&
                    logEntity.PatientFnr == string.Empty &&
                    logEntity.PatientName == string.Empty).Select(logEntity => new MessageLogItem(
                            logEntity.Id,
                            logEntity.Created,
                            logEntity.State,
                            logEntity.MessageType,
                            logEntity.MessageId,
                            logEntity.CommunicationParty,
                            logEntity.HealthcareProfessional,
                            $"{logEntity.PatientFnr} {logEntity.PatientName}"));

            // The two filters cannot match the same row, because one needs a generation date and
            // the other needs none; no ordering is applied to the combined list.
            return incomingMessages.Union(outgoingOrUnknownMessages).ToList();
        }

        /// <summary>
        /// Uses the same two-window split as the admin listing, but keeps only rows whose
        /// PatientFnr is any of the patient's identities and whose PatientName is not empty.
        /// </summary>
        public IList<MessageLogItem> GetAllMessagesInTimeIntervalFilteredForPatient(DateTime fromDate, DateTime toDate, Guid patientId)
        {
            var messageItemList = new List<MessageLogItem>();

            var patientNr = patientRepository.GetPatientsIdentities(patientId);
            // A null list makes this comparison false, so with no identities an empty list is
            // returned without querying the log.
            if (patientNr?.Count > 0)
            {
                var messageLogEntities = this.dataContextProvider.GetNewDataContext().MessageLogEntities;

                // The whole identity list goes into the filter, so rows logged under any of the
                // patient's numbers are included.
                var incomingMessages = messageLogEntities
                    .Where(logEntity => logEntity.MessageGenDate >= fromDate &&
                        logEntity.MessageGenDate < toDate &&
                        logEntity.ParentId == null &&
                        !ExcludedTypes.Contains(logEntity.MessageType) &&
                        patientNr.Contains(logEntity.PatientFnr) &&
                        logEntity.PatientName != string.Empty).Select(logEntity => new MessageLogItem(
                            logEntity.Id,
                            logEntity.MessageGenDate.Value,
                            logEntity.State,
                            logEntity.MessageType,
                            logEntity.MessageId,
                            logEntity.CommunicationParty,
                            logEntity.HealthcareProfessional,
                            $"{logEntity.PatientFnr} {logEntity.PatientName}"));

                var outgoingOrUnknownMessages = messageLogEntities.Where(logEntity => logEntity.Created >= fromDate &&
                        logEntity.Created < toDate &&
                        logEntity.MessageGenDate == null &&
                        logEntity.ParentId == null &&
                        !ExcludedTypes.Contains(logEntity.MessageType) &&
                        patientNr.Contains(logEntity.PatientFnr) &&
                        logEntity.PatientName != string.Empty).Select(logEntity => new MessageLogItem(
                            logEntity.Id,
                            logEntity.Created,
                            logEntity.State,
                            logEntity.MessageType,
                            logEntity.MessageId,
                            logEntity.CommunicationParty,
                            logEntity.HealthcareProfessional,
                            $"{logEntity.PatientFnr} {logEntity.PatientName}"));

                messageItemList = incomingMessages.Union(outgoingOrUnknownMessages).ToList();
            }
            return messageItemList;
        }

        /// <summary>
        /// Counts successful incoming messages of types M6, M7, M8, M12 and M15;
        /// FailedIncomingMessagesLast24Hrs reuses the same filter with the FAILURE state.
        /// </summary>
        public int IncomingMessagesLast24Hrs() =>
            IncomingMessagesLast24Hrs(MessageLogState.SUCCESS);

        /// <summary>
        /// State is stored as text and compared with the enum name. The window is strict: with Now
        /// at 12:00, a message generated at 12:00 the day before is not counted but one at 12:01
        /// is. Rows with no generation date never count.
        /// </summary>
        private int IncomingMessagesLast24Hrs(MessageLogState state) => dataContextProvider
            .GetNewDataContext()
            .MessageLogEntities
            .Where(
                message =>
                    message.State == state.ToString() &&
                    message.MessageGenDate > clock.Now.Subtract(TimeSpan.FromHours(24)) &&
                    (
                        message.MessageType == MessageType.MessageTypeM6().V ||
                        message.MessageType == MessageType.MessageTypeM7().V ||
                        message.MessageType == MessageType.MessageTypeM8().V ||
                        message.MessageType == MessageType.MessageTypeM12().V ||
                        message.MessageType == MessageType.MessageTypeM15().V
                    ))
            .Count();

        public int OutgoingMessagesLast24Hrs() =>
            OutgoingMessagesLast24Hrs(MessageLogState.SUCCESS);

        /// <summary>
        /// Outgoing counting uses the set M1, M2, M5, M41, M95 and M241, with the same strict
        /// 24-hour window on MessageGenDate.
        /// </summary>
        private int OutgoingMessagesLast24Hrs(MessageLogState state) => dataContextProvider
            .GetNewDataContext()
            .MessageLogEntities
            .Where(
                message =>
                    message.State == state.ToString() &&
                    message.MessageGenDate > clock.Now.Subtract(TimeSpan.FromHours(24)) &&
                    (
                        message.MessageType == MessageType.MessageTypeM1().V ||
                        message.MessageType == MessageType.MessageTypeM2().V ||
                        message.MessageType == MessageType.MessageTypeM5().V ||
                        message.MessageType == MessageType.MessageTypeM41().V ||
                        message.MessageType == MessageType.MessageTypeM95().V ||
                        message.MessageType == MessageType.MessageTypeM241().V
                    ))
            .Count();

        /// <summary>
        /// Same type set and window as the successful count, but only rows in the FAILURE state.
        /// </summary>
        public int FailedIncomingMessagesLast24Hrs() =>
            IncomingMessagesLast24Hrs(MessageLogState.FAILURE);

        public int FailedOutgoingMessagesLast24Hrs() =>
            OutgoingMessagesLast24Hrs(MessageLogState.FAILURE);

        /// <summary>
        /// Returns null when no id is given, when no M95 log row has that message id, or when its
        /// document yields no M95. Otherwise it returns an item that may still have no response,
        /// when nothing has yet been logged under the M95 row.
        /// </summary>
        public M95ResponseOnHoldItem GetM96(Guid patientId, Guid? m95MessageId)
        {
            M95ResponseOnHoldItem reply = null;

            if (m95MessageId.HasValue)
            {
                // The Guid is formatted in its default lower-case, hyphenated form, so it only
                // matches MessageId values stored in that same form.
                var messageId = m95MessageId.ToString();
                var context = dataContextProvider.GetNewDataContext();

                var messageLogEntities = context.MessageLogEntities;
                var documentEntities = context.DocumentEntities;

                // The inner join drops log rows without a document. The log row Id is kept because
                // child responses point to it through ParentId.
                var query = messageLogEntities
                    .Join(
                        documentEntities,
                        logEntity => logEntity.MessageDocumentId,
                        documentEntity => documentEntity.Id,
                        (logEntity, documentEntity) => new {logEntity, documentEntity})
                    .Where(x =>
                        x.logEntity.MessageId == messageId &&
                        x.logEntity.MessageType == MessageType.MessageTypeM95().V)
                    .Select(x => new {x.logEntity.Id, x.documentEntity})
                    .FirstOrDefault();

                // Both steps are null-propagating, so a missing log row leaves m95 null and the
                // method returns null.
                var msgHead = query?.documentEntity.GetTypedObjectData<MsgHead>();
                var m95 = msgHead?.FindSingleDocument<M95>();

                MsgHeadOrAppRec response = null;

                if (m95 != null)
                {
                    // Find M96
                    var response2 = messageLogEntities
                        .Join(
                            documentEntities,
                            logEntity => logEntity.MessageDocumentId,
                            documentEntity => documentEntity.Id,
                            (logEntity, documentEntity) => new {logEntity, documentEntity})
                        .Where(x => x.logEntity.ParentId == query.Id)
                        .Select(x => new {documentEntity = x.documentEntity, x.logEntity.MessageGenDate})
                        .FirstOrDefault();

                    if (response2?.documentEntity != null)
                    {
                        var msgHead2 = response2?.documentEntity?.GetTypedObjectData<MsgHead>();

                        // A document that reads as a MsgHead is used as one; otherwise its raw
                        // Data is parsed as XML and cast to an AppRec, so only one of the two is
                        // set.
                        response = new MsgHeadOrAppRec(
                            msgHead2,
                            msgHead2 != null ? null : (AppRec) XElement.Parse(response2.documentEntity.Data));
                    }

                    // M96 is only looked for inside a MsgHead response, so an AppRec response, or
                    // no response at all, leaves m96 null.
                    var m96 = response?.MsgHead?.FindSingleDocumentOrNone<M96>();

                    // TimeOfMessage prefers the response's generation date and falls back to the
                    // M95 header's own GenDate when there is no response or it has no date.
                    reply = new M95ResponseOnHoldItem()
                    {
                        SessionId = m95MessageId.Value,
                        ReferenceNumbers = m95.RefNr?.ToList(),
                        PatientId = patientId,
                        SignedMessage = msgHead,
                        TimeOfMessage = response2?.MessageGenDate ?? msgHead.MsgInfo.GenDate,

                        Response = response,
                    };

                    // Both fields stay null when no M96 was found.
                    reply.PatientReservations = m96?.Pasientreservasjon;
                    reply.HasLockedPrescriptions = m96?.LastResept;
                }
            }
            return reply;
        }

        /// <summary>
        /// Get latest message id and timestamp
        /// </summary>
        /// <param name="msgType">Message type</param>
        /// <param name="patientFnr">Patient number</param>
        /// <returns><message id, timestamp> tuple for most recent message of given type for given patient, or null if not found</returns>
        public Tuple<string, DateTime?> GetLatestMessageIdAndTimestamp(CodedString msgType, string patientFnr)
        {
            // One context serves both tables so the join and ordering below form a single query.
            var context = dataContextProvider.GetNewDataContext();

            var messageLogEntities = context.MessageLogEntities;
            var documentEntities = context.DocumentEntities;

            // Only log rows with a linked document are considered, and the newest by Created comes
            // first.
            var temp = messageLogEntities
                .Join(
                    documentEntities,
                    logEntity => logEntity.MessageDocumentId,
                    documentEntity => documentEntity.Id,
                    (logEntity, documentEntity) => new { logEntity, documentEntity })
                .Where(x =>
                        x.logEntity.MessageType == msgType.V &&
                        x.logEntity.PatientFnr == patientFnr)
                .OrderByDescending(x => x.logEntity.Created);

            // Returns null when nothing matches; the returned timestamp is MessageGenDate and may
            // itself be null even when a row is found.
            return temp.Select(x => new Tuple<string, DateTime?>(x.logEntity.MessageId, x.logEntity.MessageGenDate)).FirstOrDefault();
        }

        /// <summary>
        /// Get generated timestamp for parent message in a formidler
        /// </summary>
        /// <param name="refToParent">refToParent message ID in message currently being sent</param>
        /// <returns>null if message not found, otherwise timestamp is returned</returns>
        public DateTime? GetMessageTimestampFromRefToParent(string refToParent) => dataContextProvider
            .GetNewDataContext()
            .MessageLogEntities
            .Where(logEntity => logEntity.RefToParent == refToParent)
            .Select(logEntity => logEntity.MessageGenDate)
            .FirstOrDefault();
    }
}
