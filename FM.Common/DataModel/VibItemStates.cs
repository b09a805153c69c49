/*
 * Defines the nine states a list item can have, each as a coded value with V "1" to "9" and a
 * display name, plus helpers that sort states into groups. FromValue turns a stored code back into
 * a state. The predicates answer questions about pending M1 or M5 messages, imported drafts,
 * recall, stopping and undoing. Each property access creates a new CodedString instance.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;

namespace FM.Common.DataModel
{
    /// <summary>States of a list item (VibItem.CurrentState); values numbered in declared order.</summary>
    public static class VibItemStates
    {
        public static CodedString Start => new CodedString { V = "1", DN = "Start" };
        public static CodedString Draft => new CodedString { V = "2", DN = "Utkast" };
        public static CodedString NotInRf => new CodedString { V = "3", DN = "Ikke i Reseptformidleren" };
        public static CodedString M1Pending => new CodedString { V = "4", DN = "M1 sendt" };
        public static CodedString M1Failed => new CodedString { V = "5", DN = "M1 feilet" };
        public static CodedString InRf => new CodedString { V = "6", DN = "I Reseptformidleren" };
        public static CodedString M5Pending => new CodedString { V = "7", DN = "M5 sendt" };
        public static CodedString M5Failed => new CodedString { V = "8", DN = "M5 feilet" };
        public static CodedString RecalledRf => new CodedString { V = "9", DN = "Tilbakekalt i Reseptformidleren" };
        /// <summary>
        /// Rebuilt on each access, listed in code order from "1" to "9".
        /// </summary>
        private static IList<CodedString> All => new List<CodedString> { Start, Draft, NotInRf, M1Pending, M1Failed, InRf, M5Pending, M5Failed, RecalledRf };

        /// <summary>
        /// Null or "" gives null, and "6" gives InRf. An unlisted code such as "12" gives a new
        /// value with V "12" and the unknown-code display name, so the code itself is kept.
        /// </summary>
        public static CodedString FromValue(string value) => string.IsNullOrEmpty(value) ? null : All.FirstOrDefault(x => x.V == value) ?? new CodedString { V = value, DN = CodingSystems.UnknownCode };
        /// <summary>
        /// A failed M1 counts as pending, the same as one that was sent.
        /// </summary>
        public static bool IsInPendingM1State(CodedString state) => state == M1Pending || state == M1Failed;
        public static bool IsInPendingM5State(CodedString state) => state == M5Pending || state == M5Failed;
        /// <summary>A draft made by importing a prescription from outside.</summary>
        public static bool IsDraftImport(CodedString state, DraftStates? draftState, CodedString prescriptionType) =>
            state == Draft && (VibItemDraftStates.IsImportDraft(draftState) || prescriptionType == CodingSystems.PrescriptionType.ImportedPrescription);
        /// <summary>Sent to RF and still there (recalls in RF that were not carried out count too).</summary>
        public static bool IsRecallable(CodedString state, CodedString statusInRf, bool notRecalledInRf) =>
            (state == InRf || (state == RecalledRf && notRecalledInRf)) && CodingSystems.ReseptStatus.IsRecallable(statusInRf);
        /// <summary>
        /// Every state except Start and Draft qualifies, including NotInRf and both failed states.
        /// </summary>
        public static bool CanBeShownAsStopped(CodedString state) => state != Draft && state != Start;
        /// <summary>
        /// Start, Draft, M1Pending and M1Failed qualify. InRf and every later state do not.
        /// </summary>
        public static bool CanBeUndoneAfter24Hours(CodedString state) => state == Draft || state == Start || IsInPendingM1State(state);
    }
}
