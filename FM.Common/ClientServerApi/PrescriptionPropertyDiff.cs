/*
 * Builds a comparison between a draft prescription item and an older one for display. The
 * constructor first sets a title from the draft alone and two description labels. When both items
 * are of the same kind (LIB, FIB or NIB), it wraps each one in the matching viewer and adds one
 * labelled row per field through AddPair from DiffBase, passing the draft's value before the older
 * one. Finally it copies flags about the older item. All text comes from I18N, and the private
 * helpers turn states, booleans, usage codes and reimbursement data into those strings.
 */
using System.Runtime.Serialization;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using static FM.Common.DataModel.CodingSystems;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class PrescriptionPropertyDiff : DiffBase
    {
        public bool PreviousIsImport { get; private set; }
        public bool ReplacedByLinking { get; private set; }
        public bool BothAreDraftPrescriptions { get; private set; }
        public DraftStates OlderDraftState { get; set; }

        public PrescriptionPropertyDiff(VibItem draft, VibItem older)
        {
            // Both description labels use the draft's link state: with linking, a draft item gets
            // the RF prescription label and a non-draft item the local prescription label; without
            // it they get draft prescription and old prescription.
            Title = SetTitleText(draft);
            OldPrescriptionDescription = SetDescriptionTitle(older, IsItemLink(draft));
            DraftPrescriptionDescription = SetDescriptionTitle(draft, IsItemLink(draft));

            // Rows are added only when both items are the same kind; with mixed kinds the diff
            // keeps its title and descriptions but has no rows.
            if (draft.IsLib && older.IsLib)
            {
                var olderViewer = new LibViewer(older);
                var ourViewer = new LibViewer(draft);

                AddPair(I18N.S01To05MedicationName, ourViewer.NavnFormStyrke, olderViewer.NavnFormStyrke, 1);
                AddPair(I18N.S01To05Atc, ourViewer.AtcCode, olderViewer.AtcCode, 2);
                // The amount text is the amount and a space before the unit, or just the unit when
                // there is no amount: 30 and ml give "30 ml", while no amount and ml give "ml".
                var amount = (ourViewer.Amount.HasValue ? string.Format("{0} ", ourViewer.Amount.Value) : string.Empty) + ourViewer.AmountUnit;
                var amountOld = (olderViewer.Amount.HasValue ? string.Format("{0} ", olderViewer.Amount.Value) : string.Empty) + olderViewer.AmountUnit;
                AddPair(I18N.S01To05Amount, amount, amountOld, 3);
                AddPair(I18N.S15PrecautionWhenConsuming, ourViewer.ForholdsRegel, olderViewer.ForholdsRegel, 4);
                AddPair(I18N.S01To05Dssn, ourViewer.Dssn, olderViewer.Dssn, 5);
                AddPair(I18N.S01To05Reimbursement, GetRefundReasonString(ourViewer), GetRefundReasonString(olderViewer), 6);
                AddPair(I18N.S01To05Reiterations, ourViewer.ReitUtl, olderViewer.ReitUtl, 6);
                AddPair(I18N.S01To05Bruksomrade, ourViewer.Bruksomrade, olderViewer.Bruksomrade, 100);
                AddPair(I18N.S01To05Vergeinnsynsreservasjon, YesNo(ourViewer.GuardianAccessReservation), YesNo(olderViewer.GuardianAccessReservation), 101);
                AddPair(I18N.S01To05LockedPrescription, YesNo(ourViewer.IsLocked), YesNo(olderViewer.IsLocked), 102);
                AddPair(I18N.S01To05PrescriptionUse, GetUsageString(ourViewer.Bruk), GetUsageString(olderViewer.Bruk), 103);
                // Allowed substitution shows Yes; otherwise the row shows the reason text from
                // PrescriptionProperties, falling back to No only when those properties are null,
                // so a null reason text passes through as is.
                AddPair(I18N.S01To05GenericSubstitutionAllowed, ourViewer.CanGenericSubstitute ? I18N.S01To05Yes : (draft.PrescriptionProperties != null ? draft.PrescriptionProperties.BegrunnelseGeneriskBytte : I18N.S01To05No), olderViewer.CanGenericSubstitute ? I18N.S01To05Yes  : (older.PrescriptionProperties != null ? older.PrescriptionProperties.BegrunnelseGeneriskBytte : I18N.S01To05No), 104);
                AddPair(I18N.S01To05IssuedBy, ourViewer.InstitutedByName, olderViewer.InstitutedByName, 105);
            }
            else if (draft.IsFib && older.IsFib)
            {
                var olderViewer = new FibViewer(older);
                var ourViewer = new FibViewer(draft);

                // The FIB and NIB branches use the same six-row layout, with the comment read
                // straight from the underlying VibItem.
                AddPair(I18N.S01To05FibName, ourViewer.MedDisposableName, olderViewer.MedDisposableName, 1);
                AddPair(I18N.S01To05FibCode, ourViewer.MedDisposableCode, olderViewer.MedDisposableCode, 2);
                AddPair(I18N.S01To05FibUsageInstructions, ourViewer.UsageInstructions, olderViewer.UsageInstructions, 3);
                AddPair(I18N.S01To05FibComment, ourViewer.VibItem.Comment, olderViewer.VibItem.Comment, 4);
                AddPair(I18N.S01To05FibReimbursementBasisCode, ourViewer.ReimbursementBasisCode, olderViewer.ReimbursementBasisCode, 5);
                AddPair(I18N.S01To05FibIsLockedYesNo, YesNo(ourViewer.IsLocked), YesNo(olderViewer.IsLocked), 6);
            }
            else if (draft.IsNib && older.IsNib)
            {
                var olderViewer = new NibViewer(older);
                var ourViewer = new NibViewer(draft);

                AddPair(I18N.S01To05NibName, ourViewer.NutritionName, olderViewer.NutritionName, 1);
                AddPair(I18N.S01To05NibCode, ourViewer.NutritionCode, olderViewer.NutritionCode, 2);
                AddPair(I18N.S01To05NibUsageInstructions, ourViewer.UsageInstructions, olderViewer.UsageInstructions, 3);
                AddPair(I18N.S01To05NibComment, ourViewer.VibItem.Comment, olderViewer.VibItem.Comment, 4);
                AddPair(I18N.S01To05NibReimbursementBasisCode, ourViewer.ReimbursementBasisCode, olderViewer.ReimbursementBasisCode, 5);
                AddPair(I18N.S01To05NibIsLockedYesNo, YesNo(ourViewer.IsLocked), YesNo(olderViewer.IsLocked), 6);
            }

            if (older != null)
            {
                PreviousIsImport = older.PrescriptionType == PrescriptionType.ImportedPrescription;
                ReplacedByLinking = older.ReplacedByLinking;
                // True only when neither item is an imported prescription and both are in the
                // Draft state.
                BothAreDraftPrescriptions = !PreviousIsImport && older.CurrentState == VibItemStates.Draft && draft.PrescriptionType != PrescriptionType.ImportedPrescription && draft.CurrentState == VibItemStates.Draft;
                OlderDraftState = older.CurrentDraftState;
            }
        }

        /// <summary>
        /// Picks one of four labels: whether the item is a draft comes from the item, while the
        /// link flag comes from the caller, which passes the draft's link state for both items.
        /// </summary>
        private string SetDescriptionTitle(VibItem item, bool isItemLink)
        {
            if (item.IsDraft)
            {
                return isItemLink ? I18N.S01To05PrescriptionChangesRFPrescription : I18N.S01To05PrescriptionChangesDraftPrescription;
            }

            return isItemLink ? I18N.S01To05PrescriptionChangesLocalPrescription : I18N.S01To05PrescriptionChangesOldPrescription;
        }

        private bool IsItemLink(VibItem item)
        {
            // Linking counts with or without recall; every other draft state, including the other
            // import states, is not a link.
            return item.CurrentDraftState == DraftStates.ImportDraftByLinkingNoRecall ||
                   item.CurrentDraftState == DraftStates.ImportDraftByLinkingWithRecall;
        }

        private string SetTitleText(VibItem item)
        {
            string title = null;
            // NIB is checked before FIB, and anything that is neither is treated as LIB; the
            // result is used only by the import title texts that take a substance type.
            var substancetype = item.IsNib ? "NIB" : (item.IsFib ? "FIB" : "LIB");

            // A draft import is tested first, so its title wins over the draft-state switch below.
            if (VibItemStates.IsDraftImport(item.CurrentState, item.CurrentDraftState, item.PrescriptionType))
                title = I18N.S01To05DraftImportTextDraftChages;
            else
            {
                if (item.IsDraft)
                {
                    // Draft states not listed here leave the title null.
                    switch (item.CurrentDraftState)
                    {
                        case DraftStates.New:
                            title = !item.IsVaccine ? I18N.S01To05DraftNewProposalText : I18N.S05DraftNewProposalText;
                            break;
                        case DraftStates.RenewedWithoutChange:
                            title = I18N.S01To05DraftRenewWithoutChangeText;
                            break;
                        case DraftStates.RenewedWithChange:
                        case DraftStates.RenewedWithChangeFromErpToRegWithRecall:
                            title = I18N.S01To05DraftRenewWithChangeText;
                            break;
                        case DraftStates.ImportDraftToRenew:
                            title = I18N.S01To05DraftImportToRenewWithoutChangeNoUser(substancetype);
                            break;
                        case DraftStates.ImportDraftToRenewWithChange:
                        case DraftStates.ImportDraftToRenewedWithChangeToRegWithRecall:
                            title = I18N.S01To05DraftImportToRenewNoUser(substancetype);
                            break;
                        case DraftStates.ImportRequiringRenewalDraft:
                            title = I18N.S01To05DraftImportRequiringRenewalNoUser;
                            break;
                        case DraftStates.ImportDraftByLinkingNoRecall:
                        case DraftStates.ImportDraftByLinkingWithRecall:
                            title = I18N.S01To05DraftImportByLinkingNoUser;
                            break;
                        case DraftStates.ImportDraftToRecall:
                            title = I18N.S01To05DraftImportToRecallNoUser(substancetype);
                            break;
                        case DraftStates.ImportDraftToStop:
                            title = I18N.S01To05DraftImportToStopNoUser(substancetype);
                            break;
                    }
                }
                else
                {
                    // For non-draft items a draft recall is checked before a proposed stop, so an
                    // item flagged both ways gets the recall text; with neither flag the title
                    // stays null.
                    if (item.PrescriptionProperties.IsDraftRecall)
                    {
                        title = I18N.S01To05DraftRecallText;
                    }
                    else if (item.PrescriptionProperties.IsProposedToSeponate)
                    {
                        title = I18N.S01To05ProposedToSeponateText;
                    }
                }
            }

            // Callers receive null when no case matched, and the constructor stores that in Title
            // as is.
            return title;
        }

        private string YesNo(bool answer)
        {
            return answer ? I18N.S01To05Yes : I18N.S01To05No;
        }

        private string GetUsageString(string usage)
        {
            // Only the codes F, B and K map to texts; any other value, including null, falls to
            // the default and gives an empty string.
            switch (usage)
            {
                case "F":
                    return I18N.S01To05FAST;
                case "B":
                    return I18N.S01To05BEHOV;
                case "K":
                    return I18N.S01To05KUR;
                default:
                    return "";
            }
        }

        private static string GetRefundReasonString(LibViewer viewer)
        {
            // A null hjemmel becomes empty, and the final Trim then drops the leading space the
            // format leaves: no hjemmel and a status of X give "X" rather than " X".
            var refusjonsHjemmel = viewer.Refusjonshjemmel != null ? ReseptViewerBase.MinimizeRefusjonsHjemmel(viewer.Refusjonshjemmel).Trim() : string.Empty;
            var refusjonsStatus = viewer.RefusjonKode.Trim();
            return string.Format("{0} {1}", refusjonsHjemmel, refusjonsStatus).Trim();
        }
    }
}
