/*
 * Builds the client-facing view of a Nib item from a NibViewer. The constructor passes every
 * permission flag, user and date to VibItemInfoBase. It then copies nutrition, reimbursement,
 * product and usage data from the same viewer. DisplayName and IsNib override the base members.
 * All values are fixed at construction through private setters.
 */
using System;
using System.Xml.Serialization;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using System.Runtime.Serialization;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class NibItemInfo : VibItemInfoBase
    {
        [DataMember]
        public string NutritionCode { get; private set; }

        [DataMember]
        public string NutritionName { get; private set; }

        /// <summary>
        /// Not a data member. It is computed from NutritionName, so after deserialization it
        /// reflects whatever that member received.
        /// </summary>
        public override string DisplayName => NutritionName;

        [DataMember]
        public string ReimbursementBasisCode { get; private set; }

        [DataMember]
        public CodedValue ReimbursementBasis { get; private set; }

        [DataMember]
        public DateTime PrescriptionExpires { get; private set; }

        [DataMember]
        public string ProductGroup { get; private set; }

        [DataMember]
        public string ProductNr { get; private set; }

        [DataMember]
        public string UsageInstructions { get; private set; }

        /// <summary>
        /// The parameters map one to one onto the base constructor, in the same order.
        /// reasonForCannotRenew is optional and is passed by name.
        /// </summary>
        public NibItemInfo(NibViewer viewer, bool canRecall, bool canImport, bool canRemove, bool canUndo, bool canAccept, bool canReject, bool canChange, bool canRenew, bool canRenewWithChange, bool canStopPrescription, User prescriptionRegisteredByUser, DateTime? reseptSendDate, DateTime? reseptPrintDate, User lastEditedByUser, User approvedByUser, User lastChangeMadeByUser, User requestedBy, bool isProposedToSeponate, bool willNotBeUpdatedByRfLookup, DateTime? lastKnownM96Time, User previousDraftCreatedBy, string reasonForCannotRenew = null)
            : base(viewer,
                canRecall,
                canImport,
                canRemove,
                canUndo,
                canAccept,
                canReject,
                canChange,
                canRenew,
                canRenewWithChange,
                canStopPrescription,
                prescriptionRegisteredByUser,
                reseptSendDate,
                reseptPrintDate,
                lastEditedByUser,
                approvedByUser,
                lastChangeMadeByUser,
                requestedBy,
                isProposedToSeponate,
                willNotBeUpdatedByRfLookup,
                lastKnownM96Time,
                previousDraftCreatedBy,
                reasonForCannotRenew: reasonForCannotRenew)
        {
            NutritionCode = viewer.NutritionCode;
            NutritionName = viewer.NutritionName;
            ReimbursementBasisCode = viewer.ReimbursementBasisCode;
            ReimbursementBasis = viewer.ReimbursementBasis;
            PrescriptionExpires = viewer.PrescriptionExpires;
            // Keeps only the V part of the coded product group. It stores an empty string instead
            // of null when the viewer has no group.
            ProductGroup = viewer.NutritionProductGroup != null ? viewer.NutritionProductGroup.V : string.Empty;
            ProductNr = viewer.NutritionProductCode;
            UsageInstructions = viewer.UsageInstructions;
        }

        /// <summary>
        /// Always true for this type, so code holding a VibItemInfoBase can tell a Nib item apart
        /// without a type check.
        /// </summary>
        public override bool IsNib => true;
    }
}
