/*
 * Groups draft states into named categories through static predicates, so callers test membership
 * instead of repeating enum comparisons. Several predicates build on each other: the renewal
 * checks widen step by step from import renewals to all renewals to renewals or new drafts. The
 * recall check also depends on whether the prescription is registration-only.
 */
using System.Linq;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    public static class VibItemDraftStates
    {
        /// <summary>
        /// Fixed set read only by IsOnImportDraftChain; Contains scans it linearly.
        /// </summary>
        private static readonly DraftStates[] ImportDraftChainState = { 
            DraftStates.ImportDraftToRecall, 
            DraftStates.ImportDraftToRenew, 
            DraftStates.ImportDraftToRenewWithChange,
            DraftStates.ImportDraftToStop,
            DraftStates.ImportDraftToRenewedWithChangeToRegWithRecall
        };
        public static bool IsOnImportDraftChain(DraftStates ds)
        {
            return ImportDraftChainState.Contains(ds);
        }
        /// <summary>
        /// Only the renewal members of the chain; ImportDraftToRecall and ImportDraftToStop are
        /// excluded.
        /// </summary>
        public static bool IsImportDraftToRenewal(DraftStates ds)
        {
            return ds == DraftStates.ImportDraftToRenew || ds == DraftStates.ImportDraftToRenewWithChange
                   || ds == DraftStates.ImportDraftToRenewedWithChangeToRegWithRecall;
        }
        /// <summary>
        /// Adds ImportRequiringRenewalDraft, which is not in the chain array.
        /// </summary>
        public static bool IsImportToRenewal(DraftStates ds)
        {
            return IsImportDraftToRenewal(ds) || ds == DraftStates.ImportRequiringRenewalDraft;
        }
        /// <summary>
        /// A null state returns false before the value is read.
        /// </summary>
        public static bool IsRenewalDraft(DraftStates? ds)
        {
            return ds.HasValue && (ds == DraftStates.RenewedWithChange ||
                   ds == DraftStates.RenewedWithoutChange ||
                   ds == DraftStates.RenewedWithChangeFromErpToRegWithRecall || IsImportToRenewal(ds.Value));
        }
        /// <summary>
        /// A null state is false here too, because a lifted == with null is false.
        /// </summary>
        public static bool IsRenewalOrNewDraft(DraftStates? ds)
        {
            return IsRenewalDraft(ds) || ds == DraftStates.New;
        }

        /// <summary>
        /// The two recall-to-registration states and linking with recall always require a recall.
        /// Plain renewed states do so only when the item is not a registration type, so
        /// RenewedWithChange with isRegType true gives false.
        /// </summary>
        public static bool RequiresRecallOfPrevious(DraftStates? ds, bool isRegType = false)
        {
            return ds == DraftStates.RenewedWithChangeFromErpToRegWithRecall || ds == DraftStates.ImportDraftToRenewedWithChangeToRegWithRecall
                || ds == DraftStates.ImportDraftByLinkingWithRecall
                || (!isRegType && (ds == DraftStates.RenewedWithChange || ds == DraftStates.RenewedWithoutChange));
        }

        /// <summary>
        /// Derives the flag by comparing the coded type with RegistrationOnly through CodedString's
        /// == operator.
        /// </summary>
        public static bool RequiresRecallOfPrevious(DraftStates? ds, CodedString prescriptionType)
        {
            return RequiresRecallOfPrevious(ds, prescriptionType == CodingSystems.PrescriptionType.RegistrationOnly);
        }

        /// <summary>
        /// Matches both linking states, whether or not they need a recall.
        /// </summary>
        public static bool IsLinkDraft(DraftStates? ds)
        {
            return ds == DraftStates.ImportDraftByLinkingNoRecall || ds == DraftStates.ImportDraftByLinkingWithRecall;
        }
        public static bool IsImportDraft(DraftStates? ds)
        {
            return ds == DraftStates.ImportDraft || ds == DraftStates.ImportedAsRegistrationOnly;
        }
        /// <summary>
        /// Compares the raw short against enum values, so only ImportedAsRegistrationOnly and
        /// ImportDraft match, like the DraftStates overload, which matches ImportDraft and
        /// ImportedAsRegistrationOnly.
        /// </summary>
        public static bool IsImportDraft(short? v)
        {
            // Casting to int? makes a null input compare unequal to both values, so it returns
            // false.
            return (int?)v == (int)DraftStates.ImportedAsRegistrationOnly ||
                    (int?)v == (int)DraftStates.ImportDraft;
        }
    }
}
