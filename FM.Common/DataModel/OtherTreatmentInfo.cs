/*
 * Describes another prescription and its state flags. The parameterless constructor means there is
 * none; the full constructor marks that one exists.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class OtherTreatmentInfo
    {
        public OtherTreatmentInfo()
        {

        }
        public OtherTreatmentInfo(Guid? otherPrescriptionId, bool otherIsDeleted, bool otherIsStopped, bool otherIsNotInVibAndNotInRf)
        {
            OtherPrescriptionId = otherPrescriptionId;
            OtherIsDeleted = otherIsDeleted;
            OtherIsStopped = otherIsStopped;
            OtherIsNotInVibAndNotInRf = otherIsNotInVibAndNotInRf;

            // Only this constructor sets the flag; the default constructor leaves every flag
            // false.
            HasOtherTreatment = true;
        }

        [DataMember]
        public bool HasOtherTreatment { get; private set; }
        /// <summary>
        /// Active only when another prescription exists and none of the deleted, stopped or
        /// not-in-VIB/RF flags is set.
        /// </summary>
        public bool HasOtherActiveTreatment
        {
            get { return HasOtherTreatment && !OtherIsDeleted && !OtherIsStopped && !OtherIsNotInVibAndNotInRf; }
        }
        [DataMember]
        public Guid? OtherPrescriptionId { get; private set; }
        [DataMember] public bool OtherIsDeleted { get; private set; }
        [DataMember] public bool OtherIsStopped { get; private set; }
        [DataMember] public bool OtherIsNotInVibAndNotInRf { get; private set; }
    }
}
