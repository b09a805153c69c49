// Service contract written from its client proxy (007_FM/src/FM/Client/Model/WcfProxies/WcfMessageRequestServiceProxy.cs), which implements every operation.
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using System;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Each operation builds a message for one patient and returns it as an XElement. The
    /// RequestUnsigned ones also take the responsible organisation as XML, and this contract has no
    /// signing operation.
    /// </summary>
    [ServiceContract]
    public interface IWcfMessageRequestService
    {
        /// <summary>
        /// compression is a plain int that the caller passes along with the reference numbers.
        /// </summary>
        [OperationContract]
        XElement RequestUnsignedM95(Guid patientId, XElement organisationResponsible, IList<string> newReferenceNumbers, int compression);

        [OperationContract]
        XElement RequestUnsignedM241(Guid patientId, XElement organisationResponsible, bool isApproval, CodedString consentByType);

        [OperationContract]
        XElement RequestUnsignedM2(Guid patientId, XElement organisationResponsible);

        [OperationContract]
        XElement RequestUnsignedM271(Guid patientId, XElement organisationResponsible, bool deRegister);

        /// <summary>
        /// The default of false is filled in by C# callers that omit the argument; the value itself
        /// is always sent with the call.
        /// </summary>
        [OperationContract]
        XElement RequestUnsignedM251(Guid patientId, XElement organisationResponsible, IList<NewReseptId> newReseptIds, bool forwardQuestions, bool doNotIncludeDeletedCave = false);

        /// <summary>
        /// Takes only the patient id, with no organisation element, unlike the RequestUnsigned
        /// operations.
        /// </summary>
        [OperationContract]
        XElement RequestM251ForMedicationReview(Guid patientId);

        [OperationContract]
        XElement RequestUnsignedM911(Guid patientId, XElement organizationResponsible, int compression);

        [OperationContract]
        XElement RequestUnsignedM97(Guid patientId, XElement organizationResponsible, String prescriptionRfId, int compressionThreshold);

        /// <summary>
        /// List form of RequestUnsignedM97: it takes several prescription ids in one call and
        /// returns a list of XElements.
        /// </summary>
        [OperationContract]
        IList<XElement> RequestUnsignedM97S(Guid patientId, XElement organizationResponsible, IList<String> prescriptionRfIds, int compressionThreshold);
    }
}
