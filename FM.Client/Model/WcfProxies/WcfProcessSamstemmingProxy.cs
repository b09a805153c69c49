/*
 * Proxy for the samstemming contract, built through the service locator. Three methods run a
 * lookup and return a LookupResponse, and one refreshes a list of pairs. Every argument is
 * forwarded in the order it was received.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfProcessSamstemmingProxy : WcfServiceProxy<IWcfProcessSamstemming>, IWcfProcessSamstemming

    {
        public WcfProcessSamstemmingProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public LookupResponse Process(string m911MsgId, Guid? m95SessionId, Guid patientId, bool isRegisteringAsLibResponsible, bool isAutomaticLookup, IList<string> referenceNumbers)
        {
            // The six arguments go to the service in declaration order, so reordering either
            // signature would silently swap the two bool values.
            return Execute(x => x.Process(m911MsgId, m95SessionId, patientId,isRegisteringAsLibResponsible, isAutomaticLookup, referenceNumbers));
        }

        public LookupResponse ProcessFromExternalPrescriptions(Guid patientId, bool isAutomaticLookup, bool isRegisteringAsLibResponsible)
        {
            // The two flags come in the opposite order to the other methods, with
            // isAutomaticLookup first. They are forwarded exactly as declared.
            return Execute(x => x.ProcessFromExternalPrescriptions(patientId, isAutomaticLookup, isRegisteringAsLibResponsible));
        }

        public LookupResponse ProcessCaveSamstemming(Guid patientId, bool isRegisteringAsLibResponsible, string mdHerId, string mdHprId)
        {
            return Execute(x => x.ProcessCaveSamstemming(patientId, isRegisteringAsLibResponsible, mdHerId, mdHprId));
        }
        /// <summary>
        /// Accepts a concrete List but returns the service's IList. The Guid is passed along with
        /// the pairs.
        /// </summary>
        public IList<SamstemmingLibPair> RefreshCaveItemsForPairs(List<SamstemmingLibPair> libItems, Guid id)
        {
            return Execute(x => x.RefreshCaveItemsForPairs(libItems, id));
        }
    }
}
