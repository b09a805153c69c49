using System;
using FM.Common.ClientServerApi;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IUsageLogRepository (the calling user's use of a function, with or without a
    /// patient).
    /// </summary>
    public class WcfUsageLogService : IWcfUsageLogService
    {
        private readonly IUsageLogRepository usageLogRepository;

        public WcfUsageLogService(IUsageLogRepository usageLogRepository)
        {
            this.usageLogRepository = usageLogRepository;
        }

        public void LogUsage(Guid? patientId, UsageLogOperation operation)
        {
            this.usageLogRepository.LogUsage(patientId, operation);
        }
    }
}
