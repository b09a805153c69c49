/*
 * Resolves a prescription Guid to the document Guid of its latest M8 message.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System;

namespace FM.Core.Repositories
{
    public interface IPrescriptionMessageRepository
    {
        Guid GetDocumentIdForLatestM8ForPrescription(Guid prescriptionId);
    }
}
