/*
 * Draft handling: returns Guid and integer pairs, and asynchronously rejects existing drafts with
 * cancellation.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace FM.DataExporter.ExportLogic
{
    public interface IHandleDrafts
    {
        List<Tuple<Guid, int>> GetPatientDraftNumber();

        Task<bool> RejectExistingDraftsAsync(CancellationTokenSource cancellationSource);
    }
}
