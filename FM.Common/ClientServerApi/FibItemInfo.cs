/*
 * Builds a serializable snapshot of one disposable item from a FibViewer, adding
 * disposable-specific fields to the shared VibItemInfoBase data. The constructor hands the
 * permission flags, users and dates straight to the base, then copies the item's own values from
 * the viewer. The setters are private, so the values stay as constructed apart from what
 * deserialization writes. DisplayName and IsFib override base members, so code holding the base
 * type shows the disposable's name and can tell this kind of item apart.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class FibItemInfo : VibItemInfoBase
    {
        [DataMember]
        public string MedDisposableCode { get; private set; }

        [DataMember]
        public string MedDisposableName { get; private set; }

        /// <summary>
        /// Derived from MedDisposableName and not itself a DataMember, so it is never serialized
        /// separately and cannot drift from the name.
        /// </summary>
        public override string DisplayName => MedDisposableName;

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
        /// The positional base call passes four nulls for base parameters that this item type does
        /// not fill. reasonForNotRenew is null when omitted. The viewer must be non-null, because
        /// its members are read directly.
        /// </summary>
        public FibItemInfo(FibViewer viewer,
                           bool canRecall,
                           bool canImport,
                           bool canRemove,
                           bool canUndo,
                           bool canAccept,
                           bool canReject,
                           bool canChange,
                           bool canRenew,
                           bool canRenewWithChange,
                           bool canStopPrescription,
                           User prescriptionRegisteredByUser,
                           DateTime? reseptSendDate,
                           DateTime? reseptPrintDate,
                           User lastEditedByUser,
                           User approvedByUser,
                           User lastChangeMadeByUser,
                           User requestedBy,
                           bool isProposedToSeponate,
                           bool willNotBeUpdatedByRfLookup,
                           DateTime? lastKnonwM96Time,
                           User previousDraftCreatedBy,
                           string reasonForNotRenew = null)
            : base(viewer, canRecall, canImport, canRemove, canUndo, canAccept, canReject, canChange, canRenew, canRenewWithChange, canStopPrescription, prescriptionRegisteredByUser, reseptSendDate, reseptPrintDate,
                lastEditedByUser, approvedByUser, lastChangeMadeByUser, requestedBy, isProposedToSeponate, willNotBeUpdatedByRfLookup, lastKnonwM96Time, previousDraftCreatedBy,null,null,null,null, reasonForNotRenew)
        {
            MedDisposableCode = viewer.MedDisposableCode;
            MedDisposableName = viewer.MedDisposableName;
            ReimbursementBasisCode = viewer.ReimbursementBasisCode;
            ReimbursementBasis = viewer.ReimbursementBasis;
            PrescriptionExpires = viewer.PrescriptionExpires;
            // When the viewer has no product group, ProductGroup becomes an empty string instead
            // of dereferencing null. Otherwise it takes the group's V value.
            ProductGroup = viewer.MedDisposableProductGroup != null ? viewer.MedDisposableProductGroup.V : string.Empty;
            ProductNr = viewer.MedDisposableProductCode;
            UsageInstructions = viewer.UsageInstructions;
        }

        /// <summary>
        /// Always true for this type, so callers can branch on the flag without a type check.
        /// </summary>
        public override bool IsFib => true;
    }
}
