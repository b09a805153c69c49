/*
 * Identifies a treatment by an optional internal id and an optional external id, and compares
 * references at several strengths. Same matches internal ids only, SameTreatment also accepts
 * equal external ids, and RefersToTreatment accepts any id of one side equal to either id of the
 * other.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class TreatmentReferenceInfo
    {
        public TreatmentReferenceInfo(Guid? id, Guid? externalId = null)
        {
            Id = id;
            ExternalId = externalId;
        }

        [DataMember]
        public Guid? Id { get; private set; }

        [DataMember]
        public Guid? ExternalId { get; private set; }

        public bool IsEmpty
        {
            get { return !(Id.HasValue || ExternalId.HasValue); }
        }

        public bool Same(TreatmentReferenceInfo other)
        {
            // A null Id never matches, even against another null Id.
            return Id != null && Id == other?.Id;
        }
        

        public static bool SameTreatment(TreatmentReferenceInfo t1, TreatmentReferenceInfo t2)
        {
            // Two null references count as the same treatment; a null against a non-null does not.
            return t1 == null ? t2 == null : t1.SameTreatment(t2);
        }

        public static bool ReferSameTreatment(TreatmentReferenceInfo t1, TreatmentReferenceInfo t2)
        {
            return t1 == null ? t2 == null : t2 != null && t1.RefersToTreatment(t2);
        }
        public static bool RefersToTreatment(TreatmentReferenceInfo t, Guid? id)
        {
            return t != null && t.RefersToTreatment(id);
        }

        public bool RefersToTreatment(Guid? id, Guid? externalId)
        {
            return RefersToTreatment(id) || RefersToTreatment(externalId);
        }

        public bool RefersToTreatment(Guid? id)
        {
            // Example: with Id A and ExternalId B, asking for B is true, and asking for null is
            // false.
            return id != null && (id == Id || id == ExternalId);
        }

        public bool RefersToTreatment(TreatmentReferenceInfo other)
        {
            // other must not be null; ReferSameTreatment checks that before calling.
            return RefersToTreatment(other.Id) || RefersToTreatment(other.ExternalId);
        }
        
        private bool SameTreatment(TreatmentReferenceInfo other)
        {
            return Same(other) || ExternalId != null && ExternalId == other?.ExternalId;
        }

        public TreatmentReferenceInfo Clone()
        {
            return new TreatmentReferenceInfo(Id, ExternalId);
        }

    }
}
