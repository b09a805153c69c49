/*
 * Variant of the application list entry for manual applications, adding the applicant's name and a
 * justification. The constructor forwards the shared fields to the base constructor, which sets
 * IsManual to false, and then sets it to true. Because the base constructor runs first, every
 * entry of this type ends with IsManual true.
 */
using FM.Common.DataModel;
using System;
using System.Data.Linq;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class ManualHelfoApplicationListItem : HelfoApplicationListItem
    {
        [DataMember]
        public string ApplicantName { get; protected set; }

        [DataMember]
        public string Justification { get; protected set; }

        /// <summary>
        /// The argument order differs from the base: applicantName sits between refHjemmel and
        /// refKode, and justification comes last, so positional callers must follow this list.
        /// refHjemmel is passed on as the base's hjemmel parameter.
        /// </summary>
        public ManualHelfoApplicationListItem(Guid applicationId,
                                    string name,
                                    DateTime? statusTime,
                                    CodedString answer,
                                    DateTime? statusValidUntil,
                                    bool hasReply,
                                    string brandNameId,
                                    Guid? freeTextMedicationId,
                                    Guid? preparationId,
                                    string productGroupId,
                                    CodedValue refHjemmel,
                                    string applicantName,
                                    CodedValue refKode,
                                    Guid applicationItemId,
                                    string requestingDoctorHprId,
                                    bool? isFailed,
                                    string justification) :
                                    base(
                                     applicationId,
                                     name,
                                     statusTime,
                                     answer,
                                     statusValidUntil,
                                     hasReply,
                                     brandNameId,
                                     freeTextMedicationId,
                                     preparationId,
                                     productGroupId,
                                     refHjemmel,
                                     refKode,
                                     applicationItemId,
                                     requestingDoctorHprId,
                                     isFailed)
        {
            // Overwrites the false set by the base constructor, which has already run at this
            // point.
            IsManual = true;
            ApplicantName = applicantName;
            Justification = justification;
        }
    }
}
