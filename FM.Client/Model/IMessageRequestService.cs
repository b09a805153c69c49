/*
 * Declares requests for unsigned messages about a patient, each named by its message code and
 * built for a responsible Organisation, returned as MsgHead values. Most requests are synchronous.
 * RequestUnsignedM241 comes in both a callback form and a synchronous form, while
 * RequestUnsignedM2 has only a callback form. RequestUnsignedM97 takes either one prescription id,
 * returning one MsgHead, or a list of ids, returning a list of MsgHead.
 * RequestM251ForMedicationReview needs only the patient id.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    public interface IMessageRequestService
    {
        /// <summary>
        /// Returns two MsgHead values as a tuple. It takes a list of new reference numbers, a
        /// requestM911 flag and an int compression threshold.
        /// </summary>
        Tuple<MsgHead, MsgHead> RequestUnsignedM95M911(Guid patientId,
                                                               Organisation organisationResponsible,
                                                               IList<string> newReferenceNumbers,
                                                               bool requestM911,
                                                               int compressionThreshold);

        /// <summary>
        /// The callback overload hands back, wrapped in an IResult, the same MsgHead type that the
        /// synchronous overload below returns.
        /// </summary>
        void RequestUnsignedM241(Guid patientId, Organisation organisationResponsible, bool isApproval,
                                       CodedString consentByType, Action<IResult<MsgHead>> callback);

        MsgHead RequestUnsignedM241(Guid patientId, Organisation organisationResponsible, bool isApproval,
            CodedString consentByType);

        /// <summary>
        /// There is no synchronous counterpart; the message arrives only through the callback.
        /// </summary>
        void RequestUnsignedM2(Guid patientId,
                                       Organisation organisationResponsible,
                                       Action<IResult<MsgHead>> callback);

        MsgHead RequestUnsignedM271(Guid patientId, Organisation organisationResponsible, bool deRegister);

        /// <summary>
        ///     Request a M251 message, but not sign it.
        /// </summary>
        MsgHead RequestUnsignedM251(Guid patientId,
                                           Organisation organisationResponsible,
                                           IList<NewReseptId> newReseptIds,
                                           bool forwardQuestions, bool doNotIncludeDeletedCave = false);

        /// <summary>
        ///     Sends a forwarded M251 that includes ALL medication card content
        ///     available to the client. Intended to be used for Medication Review only.
        ///     This request is NOT asynchronous!
        /// </summary>
        MsgHead RequestM251ForMedicationReview(Guid patientId);

        MsgHead RequestUnsignedM97(Guid patientId, Organisation organisationResponsible, string prescriptionRfId, int compressionThreshold);

        /// <summary>
        /// The list overload of RequestUnsignedM97 returns an IList of MsgHead instead of a single
        /// one, with the same compression threshold parameter.
        /// </summary>
        IList<MsgHead> RequestUnsignedM97(Guid patientId, Organisation organisationResponsible, IList<string> prescriptionRfIds, int compressionThreshold);
    }
}
