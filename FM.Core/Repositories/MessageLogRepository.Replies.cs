namespace FM.Core.Repositories
{
    using System;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Core.Repositories.Impl;

    public partial class MessageLogRepository
    {
        /// <summary>
        /// For one message log entry: the logged message, the reply logged under it (the entry whose ParentId is
        /// this one) and the entry's error message. Each is null when missing.
        /// </summary>
        public Tuple<string, string, string> GetMessageAndReply(Guid id)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entry = db.MessageLogEntities.FirstOrDefault(x => x.Id == id);
            if (entry == null)
            {
                return new Tuple<string, string, string>(null, null, null);
            }

            var reply = db.MessageLogEntities
                .Where(x => x.ParentId == id)
                .OrderBy(x => x.Created)
                .FirstOrDefault();

            return new Tuple<string, string, string>(
                DocumentData(db, entry.MessageDocumentId),
                reply != null ? DocumentData(db, reply.MessageDocumentId) : null,
                entry.ErrorMessage);
        }

        /// <summary>
        /// The M9.12 logged as the reply to the M9.11 with this message id; null when there is none.
        /// </summary>
        public string GetM912(string m911MessageId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var m911Type = CodingSystems.MessageType.MessageTypeM911().V;
            var m912Type = CodingSystems.MessageType.MessageTypeM912().V;

            var m911 = db.MessageLogEntities.FirstOrDefault(x => x.MessageId == m911MessageId && x.MessageType == m911Type);
            if (m911 == null)
            {
                return null;
            }

            var m912 = db.MessageLogEntities
                .Where(x => x.ParentId == m911.Id && x.MessageType == m912Type)
                .OrderByDescending(x => x.Created)
                .FirstOrDefault();
            return m912 != null ? DocumentData(db, m912.MessageDocumentId) : null;
        }

        private static string DocumentData(FmDataContext db, Guid? documentId)
        {
            return documentId.HasValue
                ? db.DocumentEntities.Where(x => x.Id == documentId.Value).Select(x => x).FirstOrDefault()?.Data
                : null;
        }
    }
}
