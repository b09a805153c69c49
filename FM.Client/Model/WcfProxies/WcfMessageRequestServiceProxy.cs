/*
 * Client proxy for the message request service, whose operations return XML built from a patient
 * id and, for all but one method, an organisation element. Every method wraps the matching
 * contract call in a lambda and passes it to Execute from WcfServiceProxy, which gets its service
 * locator through the constructor. The class holds no state and needs no particular order of
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Client.Framework.Wcf;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfMessageRequestServiceProxy : WcfServiceProxy<IWcfMessageRequestService>, IWcfMessageRequestService
    {
        public WcfMessageRequestServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        /// <summary>
        /// The compression value and the new reference numbers go to the service unchanged; this
        /// class neither validates them nor gives them defaults.
        /// </summary>
        public XElement RequestUnsignedM95(Guid patientId, XElement organisationResponsible, IList<string> newReferenceNumbers, int compression)
        {
            return Execute(x => x.RequestUnsignedM95(patientId, organisationResponsible, newReferenceNumbers, compression));
        }

        public XElement RequestUnsignedM241(Guid patientId, XElement organisationResponsible, bool isApproval, CodedString consentByType)
        {
            return Execute(x => x.RequestUnsignedM241(patientId, organisationResponsible, isApproval, consentByType));
        }

        public XElement RequestUnsignedM2(Guid patientId, XElement organisationResponsible)
        {
            return Execute(x => x.RequestUnsignedM2(patientId, organisationResponsible));
        }

        public XElement RequestUnsignedM271(Guid patientId, XElement organisationResponsible, bool deRegister)
        {
            return Execute(x => x.RequestUnsignedM271(patientId, organisationResponsible, deRegister));
        }

        /// <summary>
        /// The false default for doNotIncludeDeletedCave applies only when the caller's static type
        /// is this class. Calls made through IWcfMessageRequestService use whatever default that
        /// interface declares, because C# fills in optional values at the call site.
        /// </summary>
        public XElement RequestUnsignedM251(Guid patientId, XElement organisationResponsible,
            IList<NewReseptId> newReseptIds, bool forwardQuestions, bool doNotIncludeDeletedCave = false)
        {
            return Execute(x => x.RequestUnsignedM251(patientId, organisationResponsible, newReseptIds, forwardQuestions, doNotIncludeDeletedCave));
        }

        public XElement RequestM251ForMedicationReview(Guid patientId)
        {
            return Execute(x => x.RequestM251ForMedicationReview(patientId));
        }

        public XElement RequestUnsignedM911(Guid patientId, XElement organizationResponsible, int compression)
        {
            return Execute(x => x.RequestUnsignedM911(patientId, organizationResponsible, compression));
        }

        public XElement RequestUnsignedM97(Guid patientId, XElement organizationResponsible, String prescriptionRfId, int compressionThreshold)
        {
            return Execute(x => x.RequestUnsignedM97(patientId, organizationResponsible, prescriptionRfId, compressionThreshold));
        }

        /// <summary>
        /// Plural form of RequestUnsignedM97: one list of ids goes in and a list of XElement comes
        /// out, through a single Execute call rather than one call per id.
        /// </summary>
        public IList<XElement> RequestUnsignedM97S(Guid patientId, XElement organizationResponsible, IList<String> prescriptionRfIds, int compressionThreshold)
        {
            return Execute(x => x.RequestUnsignedM97S(patientId, organizationResponsible, prescriptionRfIds, compressionThreshold));
        }

    }
}
