/*
 * Asks the injected WCF message service to build unsigned messages for a patient, and turns each
 * returned value into a typed MsgHead by explicit cast. Most methods pass the responsible
 * Organisation in its untyped form, which is null when no organisation is given. Each call runs
 * through a ModelServiceBase helper, which either returns the message or hands it to an IResult
 * callback. RequestUnsignedM95M911 makes two service calls in one helper run and returns both
 * messages as a pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    public class MessageRequestService : ModelServiceBase, IMessageRequestService
    {
        /// <summary>
        /// The only state; every method calls this proxy.
        /// </summary>
        private readonly IWcfMessageRequestService service;

        public MessageRequestService(IWcfMessageRequestService service)
        {
            this.service = service;
        }

        public Tuple<MsgHead, MsgHead> RequestUnsignedM95M911(Guid patientId, Organisation organisationResponsible, IList<string> newReferenceNumbers, bool requestM911, int compressionThreshold)
        {
            return ExecuteAsyncAndWaitForReturn(() =>
            {
                // Read once and used by both requests; the null-conditional turns a null
                // organisation into null instead of throwing.
                var xOrganisationResponsible = organisationResponsible?.Untyped;
                XElement m911 = null;
                // The M911 request is sent only when requestM911 is true, and then before the M95
                // request. Otherwise m911 stays null, and that null is still cast to make the
                // second tuple item.
                if (requestM911)
                {
                    m911 = service.RequestUnsignedM911(patientId, xOrganisationResponsible, compressionThreshold);
                }
                var m95 = service.RequestUnsignedM95(patientId, xOrganisationResponsible, newReferenceNumbers, compressionThreshold);
                // Item1 holds the M95 message and Item2 holds the M911 message.
                return new Tuple<MsgHead, MsgHead>((MsgHead) m95, (MsgHead) m911);
            }, true);
        }

        public void RequestUnsignedM241(Guid patientId, Organisation organisationResponsible, bool isApproval, CodedString consentByType, Action<IResult<MsgHead>> callback)
        {
            // Read before ExecuteAsync, so the lambda captures the untyped value as it is now, not
            // the Organisation itself.
            var untypedOrganisation = organisationResponsible?.Untyped;
            ExecuteAsync(() => (MsgHead) service.RequestUnsignedM241(patientId, untypedOrganisation, isApproval, consentByType), callback, true);
        }

        /// <summary>
        /// Unlike the callback overload above, this one reads the untyped organisation inside the
        /// lambda.
        /// </summary>
        public MsgHead RequestUnsignedM241(Guid patientId, Organisation organisationResponsible, bool isApproval, CodedString consentByType)
        {
            return ExecuteAsyncAndWaitForReturn(() => (MsgHead) service.RequestUnsignedM241(patientId, organisationResponsible?.Untyped, isApproval, consentByType), true);
        }

        public void RequestUnsignedM2(Guid patientId, Organisation organisationResponsible, Action<IResult<MsgHead>> callback)
        {
            var untypedOrganisation = organisationResponsible?.Untyped;
            ExecuteAsync(() => (MsgHead) service.RequestUnsignedM2(patientId, untypedOrganisation), callback, true);
        }

        public MsgHead RequestUnsignedM271(Guid patientId, Organisation organisationResponsible, bool deRegister)
        {
            var untypedOrganisation = organisationResponsible?.Untyped;
            return ExecuteAsyncAndWaitForReturn(() => (MsgHead) service.RequestUnsignedM271(patientId, untypedOrganisation, deRegister), true);
        }
        /// <summary>
        /// doNotIncludeDeletedCave is false unless the caller sets it.
        /// </summary>
        public MsgHead RequestUnsignedM251(Guid patientId, Organisation organisationResponsible, IList<NewReseptId> newReseptIds, bool forwardQuestions, bool doNotIncludeDeletedCave = false)
        {
            var untypedOrganisation = organisationResponsible?.Untyped;
            return ExecuteAsyncAndWaitForReturn(() => (MsgHead) service.RequestUnsignedM251(patientId, untypedOrganisation, newReseptIds, forwardQuestions, doNotIncludeDeletedCave), true);
        }

        /// <summary>
        /// Needs only the patient id; no organisation or other options are sent.
        /// </summary>
        public MsgHead RequestM251ForMedicationReview(Guid patientId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (MsgHead) service.RequestM251ForMedicationReview(patientId), true);
        }

        public MsgHead RequestUnsignedM97(Guid patientId, Organisation organisationResponsible, string prescriptionRfId, int compressionThreshold)
        {
            var untypedOrganisation = organisationResponsible?.Untyped;
            return ExecuteAsyncAndWaitForReturn(() => (MsgHead) service.RequestUnsignedM97(patientId, untypedOrganisation, prescriptionRfId, compressionThreshold), true);
        }

        public IList<MsgHead> RequestUnsignedM97(Guid patientId, Organisation organisationResponsible, IList<string> prescriptionRfIds, int compressionThreshold)
        {
            var untypedOrganisation = organisationResponsible?.Untyped;
            // One call to the service's plural RequestUnsignedM97S covers all the ids.
            var xMsgHeads = ExecuteAsyncAndWaitForReturn(() => service.RequestUnsignedM97S(patientId, untypedOrganisation, prescriptionRfIds, compressionThreshold), true);
            // ToList casts every returned element to MsgHead right away, after the helper has
            // returned, so the caller gets a filled list; an empty result gives an empty list.
            return xMsgHeads.Select(x => (MsgHead) x).ToList();
        }
    }
}
