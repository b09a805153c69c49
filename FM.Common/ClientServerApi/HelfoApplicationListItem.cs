/*
 * Serializable list entry for one application, holding its answer status, validity dates, the
 * product it concerns, reimbursement codes and the requesting doctor. The constructor fills every
 * field and marks the entry as not manual. ManualHelfoApplicationListItem reuses that constructor
 * and then sets IsManual to true, which needs the protected setter. KnownType lets the manual
 * subtype travel where this type is declared. IsDraft is computed and not serialized.
 */
using FM.Common.DataModel;
using System;
using System.Data.Linq;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    [KnownType(typeof(ManualHelfoApplicationListItem))]
    public class HelfoApplicationListItem : ApplicationListItem
    {
        [DataMember]
        public bool? IsFailed { get; protected set; }

        [DataMember]
        public string BrandNameId { get; protected set; }


        [DataMember]
        public string ProductGroupId { get; protected set; }

        /// <summary>
        /// Overrides the abstract Status so it is serialized as a member here. Its value comes from
        /// the constructor's answer argument.
        /// </summary>
        [DataMember]
        public override CodedString Status { get; protected set; }

        [DataMember]
        public bool IsManual { get; protected set; }

        [DataMember]
        public bool HasReply { get; private set; }

        [DataMember]
        public Guid HelfoApplicationId { get; private set; }

        [DataMember]
        public DateTime? StatusValidUntil { get; protected set; }

        [DataMember]
        public CodedValue RefHjemmel { get; protected set; }

        [DataMember]
        public CodedValue RefKode { get; protected set; }

        [DataMember]
        public Guid? FreeTextMedicationId { get; protected set; }


        [DataMember]
        public Guid? PreparationId { get; set; }


        /// <summary>
        /// This is the id from application item - each prescription has a number of application items
        /// </summary>
        [DataMember]
        public Guid ApplicationItemId { get; set; }

        [DataMember]
        public string RequestingDoctorHprId { get; set; }

        /// <summary>
        /// If the item is a draft
        /// </summary>
        public bool IsDraft
        {
            get
            {
                // A draft has neither a status time nor a requesting doctor id. If either is
                // present, for example a status time with a null doctor id, the result is false.
                return StatusTime == null && RequestingDoctorHprId == null;
            }
        }

        /// <summary>
        /// Assigns the base class's Name and StatusTime directly, since the abstract base has no
        /// constructor taking them.
        /// </summary>
        public HelfoApplicationListItem(Guid applicationId,
                                    string name,
                                    DateTime? statusTime,
                                    CodedString answer,
                                    DateTime? statusValidUntil,
                                    bool hasReply,
                                    string brandNameId,
                                    Guid? freeTextMedicationId,
                                    Guid? preparationId,
                                    string productGroupId,
                                    CodedValue hjemmel,
                                    CodedValue refKode,
                                    Guid applicationItemId,
                                    string requestingDoctorHprId,
                                    bool? isFailed)
        {
            BrandNameId = brandNameId;
            ProductGroupId = productGroupId;
            FreeTextMedicationId = freeTextMedicationId;
            PreparationId = preparationId;
            RefHjemmel = hjemmel;
            RefKode = refKode;
            HelfoApplicationId = applicationId;
            // Always false here; a derived constructor runs after this one and can overwrite it.
            IsManual = false;
            Name = name;
            StatusTime = statusTime;
            StatusValidUntil = statusValidUntil;
            HasReply = hasReply;
            ApplicationItemId = applicationItemId;
            RequestingDoctorHprId = requestingDoctorHprId;
            IsFailed = isFailed;
            Status = answer;
        }
    }
}
