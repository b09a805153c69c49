/*
 * Forwards samstemming requests to an IWcfProcessSamstemming and returns each LookupResponse or
 * pair list directly to the caller. Each method is a single call with its arguments passed through
 * unchanged.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace FM.Client.Model
{
    public class ProcessSamstemmingService : ModelServiceBase, IProcessSamstemmingService
    {
        private readonly IWcfProcessSamstemming service;

        public ProcessSamstemmingService(IWcfProcessSamstemming service)
        {
            this.service = service;
        }

        /// <summary>
        /// Maps to the service's Process method; the m95SessionId may be null, and the m911MsgId
        /// and reference numbers are forwarded as given.
        /// </summary>
        public LookupResponse HandleRfLookup(string m911MsgId, Guid? m95SessionId, Guid patientId, bool isRegisteringAsLibResponsible, bool isAutomaticLookup, IList<string> referenceNumbers)
        {
            return ExecuteAsyncAndWaitForReturn(() =>
                service.Process(m911MsgId, m95SessionId, patientId, isRegisteringAsLibResponsible, isAutomaticLookup, referenceNumbers));
        }

        public LookupResponse HandleFromExternalPrescriptions(Guid patientId, bool isAutomaticLookup, bool isRegisteringAsLibResponsible)
        {
            return ExecuteAsyncAndWaitForReturn(() =>
                service.ProcessFromExternalPrescriptions(patientId, isAutomaticLookup, isRegisteringAsLibResponsible));
        }

        public LookupResponse ProcessCaveSamstemming(Guid patientId, bool isRegisteringAsLibResponsible, String mdHerId, String mdHprId)
        {
            return ExecuteAsyncAndWaitForReturn(() =>
                service.ProcessCaveSamstemming(patientId, isRegisteringAsLibResponsible,mdHerId,mdHprId));
        }

        /// <summary>
        /// Takes a concrete List but returns the server's IList; the Guid is forwarded together
        /// with the pairs.
        /// </summary>
        public IList<SamstemmingLibPair> RefreshCaveItemsForPairs(List<SamstemmingLibPair> libItems, Guid id)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.RefreshCaveItemsForPairs(libItems,id));
        }
    }
}
