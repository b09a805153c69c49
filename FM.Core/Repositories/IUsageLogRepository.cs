/*
 * Logs one usage operation with an optional patient Guid that may be null.
 */
using System;
using FM.Common.ClientServerApi;

namespace FM.Core.Repositories
{
    public interface IUsageLogRepository
    {
        void LogUsage(Guid? patientId, UsageLogOperation operation);
    }
}
