/*
 * Patient-scoped counterpart of the logging proxy. It forwards either a date range plus a patient
 * id, or a single message id, through the inherited Execute helper, and returns the service's list
 * or string triple unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.ClientServerApi;
using FM.Client.Framework.Wcf;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfPatientLoggingServiceProxy : WcfServiceProxy<IWcfPatientLoggingService>, IWcfPatientLoggingService
    {
        public WcfPatientLoggingServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public IList<MessageLogItem> FetchMessagesForPatient(DateTime fromDate, DateTime toDate, Guid patientId)
        {
            return Execute(x => x.FetchMessagesForPatient(fromDate, toDate, patientId));
        }

        public Tuple<string, string, string> GetMessageAndReply(Guid id)
        {
            return Execute(x => x.GetMessageAndReply(id));
        }
    }
}
