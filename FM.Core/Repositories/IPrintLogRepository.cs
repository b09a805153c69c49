/*
 * Records a printout for a patient under a one-character type code. It lists those logs and
 * fetches one log's stored text.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IPrintLogRepository
    {
        void LogPrintout(char printoutType, Guid patientId, string printedData);
        IEnumerable<PrintoutLog> LoadPrintoutLogsForPatient(Guid patientId);
        string GetPrintoutLogData(Guid printoutLogId);
    }
}
