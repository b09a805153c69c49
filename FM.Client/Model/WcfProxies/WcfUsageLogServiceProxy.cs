/*
 * Sends one usage log entry, made of a nullable patient id and a UsageLogOperation, through the
 * inherited Execute.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfUsageLogServiceProxy : WcfServiceProxy<IWcfUsageLogService>, IWcfUsageLogService
    {
        public WcfUsageLogServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public void LogUsage(Guid? patientId, UsageLogOperation operation)
        {
            Execute(x => x.LogUsage(patientId, operation));
        }
    }
}
