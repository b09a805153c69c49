/*
 * Records a usage log entry by passing an optional patient id and a UsageLogOperation to the
 * injected service through ExecuteAsync with no callback, so the caller receives no result.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public class UsageLogService: ModelServiceBase, IUsageLogService
    {
        private readonly IWcfUsageLogService service;

        public UsageLogService(IWcfUsageLogService service)
        {
            this.service = service;
        }

        public void LogUsage(Guid? patientId, UsageLogOperation operation)
        {
            ExecuteAsync(() => service.LogUsage(patientId, operation));
        }
    }
}
