/*
 * Client-side proxy for the Rf service: each method passes its XElement message and ids through
 * the inherited Execute to an IWcfRfService operation and returns what Execute returns. The proxy
 * does not sign, check or alter the messages it forwards.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Client.Model.WcfProxies
{
    public class WcfRfServiceProxy : WcfServiceProxy<IWcfRfService>, IWcfRfService
    {
        public WcfRfServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public PatientItem SendPatientPermissionRegistration(XElement message)
        {
            return Execute(x => x.SendPatientPermissionRegistration(message));
        }

        public RfResponse QueryWithoutFnr(XElement signedM95Message, Guid patientId, Guid sessionId)
        {
            return Execute(x => x.QueryWithoutFnr(signedM95Message, patientId, sessionId));
        }

        /// <summary>
        /// The deregister flag travels with the message in this one call; this proxy has no
        /// separate deregistration method.
        /// </summary>
        public M271Response SendMultidoseRegistration(XElement signedM271Message, bool deregister, Guid patientId)
        {
            return Execute(x => x.SendMultidoseRegistration(signedM271Message, deregister, patientId));
        }

        public M251Response SendM251(XElement signedM251Message, Guid patientId)
        {
            return Execute(x => x.SendM251(signedM251Message, patientId));
        }

        public PatientItem SendRegistrationForM8(XElement signedM251Message)
        {
            return Execute(x => x.SendPatientPermissionRegistration(signedM251Message));
        }
    }
}
