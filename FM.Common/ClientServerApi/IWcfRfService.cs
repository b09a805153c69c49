// Service contract written from its client proxy (007_FM/src/FM/Client/Model/WcfProxies/WcfRfServiceProxy.cs), which implements every operation.
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.ServiceModel;
using System.Xml.Linq;
using System;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Marks the interface as a WCF service contract, so a host can expose each method marked
    /// OperationContract below as a remote operation and a channel can call it.
    /// </summary>
    [ServiceContract]
    public interface IWcfRfService
    {
        [OperationContract]
        PatientItem SendPatientPermissionRegistration(XElement message);

        [OperationContract]
        RfResponse QueryWithoutFnr(XElement signedM95Message, Guid patientId, Guid sessionId);

        /// <summary>
        /// One operation handles both cases: the deregister flag chooses between them, and the
        /// result comes back as an M271Response.
        /// </summary>
        [OperationContract]
        M271Response SendMultidoseRegistration(XElement signedM271Message, bool deregister, Guid patientId);

        [OperationContract]
        M251Response SendM251(XElement signedM251Message, Guid patientId);

        [OperationContract]
        PatientItem SendRegistrationForM8(XElement signedM251Message);
    }
}
