using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Core.Repositories.Impl;

namespace FM.Core.MessageHandlers
{
    /// <summary>
    /// Messages that came for a patient no one knew yet (the message log notes each such message's patient idents in
    /// AsyncMessagePatients, MessageLogRepositoryBase.InsertAsyncPatientAsNeeded) are dispatched again once a patient
    /// gets one of those idents (PatientRepository), and their notes are removed.
    /// </summary>
    public class AsyncMessageBacklogHandler : IAsyncMessageBacklogHandler
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IMessageDispatcher messageDispatcher;

        public AsyncMessageBacklogHandler(IDataContextProvider dataContextProvider, IMessageDispatcher messageDispatcher)
        {
            this.dataContextProvider = dataContextProvider;
            this.messageDispatcher = messageDispatcher;
        }

        public void ProcessMessagesAsNeeded(IList<string> idents)
        {
            var values = (idents ?? new List<string>()).Where(ident => !string.IsNullOrEmpty(ident)).Distinct().ToList();
            if (!values.Any())
            {
                return;
            }

            var db = this.dataContextProvider.GetNewDataContext();
            FmDataContextBase.GenerateInQueryPart(values, out var parameterList, out var parameters);
            var documentIds = db.ExecuteQuery<Guid>("select distinct documentId from AsyncMessagePatients where IdentityValue in (" + parameterList + ")", parameters).ToList();

            foreach (var documentId in documentIds)
            {
                // The note goes first: a handler that gives the patient idents again finds the message no more.
                db.ExecuteCommand("delete from AsyncMessagePatients where documentId = {0}", documentId);
                var document = db.DocumentEntities.FirstOrDefault(entity => entity.Id == documentId);
                if (document != null)
                {
                    this.messageDispatcher.DispatchMessage(XElement.Parse(document.Data), documentId, null);
                }
            }
        }
    }
}
