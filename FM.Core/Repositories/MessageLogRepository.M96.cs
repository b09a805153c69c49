namespace FM.Core.Repositories
{
    using System.Linq;

    using FM.Common.DataModel;

    /// <summary>
    /// The purge of the logged M96 replies (the prescription intermediary's prescription lists), run by the
    /// DeleteM96Messages task when the server enables it.
    /// </summary>
    public partial class MessageLogRepository
    {
        /// <summary>
        /// Deletes every logged M96 with its document, NumberOfM96ToDeleteInATransaction at a time (inside the
        /// scheduler's transaction). A logged M95 then reads as having no reply (GetM96).
        /// </summary>
        public void DeleteM96MessageHistory()
        {
            var m96 = CodingSystems.MessageType.MessageTypeM96().V;
            while (true)
            {
                var db = dataContextProvider.GetNewDataContext();
                var batch = db.MessageLogEntities.Where(m => m.MessageType == m96).Take(NumberOfM96ToDeleteInATransaction).ToList();
                if (!batch.Any())
                {
                    return;
                }

                var documentIds = batch.Where(m => m.MessageDocumentId.HasValue).Select(m => m.MessageDocumentId.Value).ToList();
                db.MessageLogEntities.DeleteAllOnSubmit(batch);
                db.DocumentEntities.DeleteAllOnSubmit(db.DocumentEntities.Where(d => documentIds.Contains(d.Id)));
                db.SubmitChanges();
            }
        }
    }
}
