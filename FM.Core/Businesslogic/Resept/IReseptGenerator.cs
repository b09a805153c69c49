/*
 * Produces resept messages wrapped in MsgHead from several sources. Inputs include a prescribable
 * object with prescription data and optional delivery request info, EPJ and multidose API
 * prescriptions, a ReseptDokLegemiddel, an existing MsgHead, or a delivery. It can also update an
 * existing M1 or derive a new resept element from an old one.
 */
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;
using Xml.Schema.Linq;

namespace FM.Core.Businesslogic.Resept
{
    public interface IReseptGenerator
    {
        MsgHead NewResept(PatientItem patient, IPrescribableObject prescribableObject, BasePrescriptionData prescriptionData);

        /// <summary>
        /// Same as the first overload but with EkspAnm delivery request info.
        /// </summary>
        MsgHead NewResept(PatientItem pat, IPrescribableObject prescribableObject, BasePrescriptionData prescriptionData, EkspAnm deliveryRequestInfo);
        MsgHead NewReseptForEpjApiPrescriptions(EpjResept resept, PatientItem patient);
        MsgHead NewReseptForEpjApiReseptDokLegemiddel(ReseptDokLegemiddel reseptDok, MedicationPrescriptionData medicationdata, string reseptId, DateTime prescriptionStartDate, PatientItem patient);
        /// <summary>
        /// Builds from an existing MsgHead; legemiddel and festUpdateDate are optional.
        /// </summary>
        MsgHead NewResept(MsgHead msgHead, ILegemiddel legemiddel = null, DateTime? festUpdateDate = null);
        /// <summary>
        /// useMsgIdFromDelivery, off by default, lets the result take the delivery's message id.
        /// </summary>
        MsgHead CreateReseptFromDelivery(FM.Common.DataModel.MsgHead.V2006_05_24.Patient patient, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering delivery, DateTime deliveryDate, bool useMsgIdFromDelivery = false);
        /// <summary>
        /// Returns nothing, so the changes land on the passed M1 object.
        /// </summary>
        void UpdateM1(FM.Common.DataModel.M1.V2013_10_08.Resept m1, IPrescribableObject prescribableObject, BasePrescriptionData prescriptionData, PatientItem patient);
        MsgHead NewReseptForMultidoseApiPrescriptions(MultidoseResept resept, PatientItem patient);
        /// <summary>
        /// Works purely on XTypedElement values, with no MsgHead wrapping.
        /// </summary>
        XTypedElement NewResept(XTypedElement oldResept);
        MsgHead CreateM1FromReseptDokLegemiddel(FM.Common.DataModel.MsgHead.V2006_05_24.Patient patient, ReseptDokLegemiddel reseptDok);
    }
}
