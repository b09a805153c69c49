/*
 * Reads prescription messages through a new data context from the injected provider to find the
 * document id of one prescription's latest paper M8 message.
 */
using System;
using System.Linq;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class PrescriptionMessageRepository : IPrescriptionMessageRepository
    {
        private readonly IDataContextProvider dataContextProvider;

        public PrescriptionMessageRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        /// <inheritdoc/>
        public Guid GetDocumentIdForLatestM8ForPrescription(Guid prescriptionId)
        {
            // Sorting by Received descending puts the newest match first; First throws
            // InvalidOperationException when the prescription has no paper M8 message.
            return dataContextProvider.GetNewDataContext()
                .PrescriptionMessageEntities
                .Where(message => (message.PrescriptionId == prescriptionId) && message.M8MessageDetail.IsPaperPrescription)
                .OrderByDescending(message => message.Received)
                .Select(message => message.MessageDocumentId)
                .First();
        }
    }
}
