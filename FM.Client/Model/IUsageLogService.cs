/*
 * Records one usage operation, optionally tied to a patient through a nullable id.
 */
using FM.Common.ClientServerApi;
using System;

namespace FM.Client.Model
{
    public interface IUsageLogService
    {
        void LogUsage(Guid? patientId, UsageLogOperation operation);
    }
}
