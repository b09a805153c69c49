/*
 * Builds a local interaction warning and a PLL handling for the same FEST interaction pair, then
 * checks how MatchLocalAndPllWarningPairs classifies and merges them. Match compares one local
 * handling with one PLL handling and returns a MatchResult. MatchAndMerge takes a local handling
 * and a mutable list of PLL handlings, returns the warnings to show, and removes from the list any
 * PLL handling it takes over. GetMergedAndMatched turns PLL handlings that have no local
 * counterpart into the warning kinds the list shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Warnings;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// How a locally handled interaction warning is matched and merged with the handlings of the
    /// central medication list (PLL) before the warnings are shown.
    /// </summary>
    public class InteractionWarningMatchingTests
    {
        /// <summary>
        /// Both builders share these ids. Local uses them as the treatments' own ids, while Pll
        /// passes them as external ids and in swapped order. The matching tests still expect a
        /// match, so the pair is recognised whatever the order or kind of id.
        /// </summary>
        private static readonly Guid TreatmentA = Guid.NewGuid();
        private static readonly Guid TreatmentB = Guid.NewGuid();
        /// <summary>
        /// One fixed handling time, so a local and a PLL timestamp can be made equal, or set apart
        /// with AddDays.
        /// </summary>
        private static readonly DateTime Handled = new DateTime(2024, 3, 1, 10, 0, 0);

        /// <summary>
        /// The HPR number is the same one Pll uses by default, so in most tests only the note, the
        /// time and the marked flag decide whether the two handlings agree.
        /// </summary>
        private static InteractionWarning Local(string note, DateTime? handled, bool marked = false) => new InteractionWarning
        {
            MedicationA = "Marevan", MedicationB = "Ibux", FestInteractionId = "ID_1",
            TreatmentA = new TreatmentReferenceInfo(TreatmentA), TreatmentB = new TreatmentReferenceInfo(TreatmentB),
            AdditionalInformation = note, HandledTimeStamp = handled, IsMarkedAsHandled = marked,
            HandledByPractitioner = new Practitioner("Ola", "Lege", "123456789")
        };

        // The PLL names the local treatments by their ids as external ids, in the other order.
        private static HandledInteractionWarning Pll(string note, DateTime? handled, string hpr = "123456789") => new HandledInteractionWarning
        {
            HandledInteractionId = Guid.NewGuid(), InteractionWarningType = "InteractionWarning", FromPll = true,
            FestInteractionId = "ID_1",
            TreatmentA = new TreatmentReferenceInfo(null, TreatmentB), TreatmentB = new TreatmentReferenceInfo(null, TreatmentA),
            AdditionalInformation = note, HandledTimeStamp = handled, IsMarkedAsHandled = true,
            HandledByPractitioner = new Practitioner("Kari", "Lege", hpr)
        };

        /// <summary>
        /// The second argument is null in every test here.
        /// </summary>
        private static HandledLocalInteraction Handling(InteractionWarningBase warning) => new HandledLocalInteraction(warning, null);

        [Fact]
        public void A_pll_handling_with_the_same_words_time_and_doctor_is_the_local_one_echoed_back()
        {
            // The two notes differ only in spacing: the local note has a double space and a line
            // break. The practitioner names also differ while the HPR numbers agree. The expected
            // result still treats the two as the same handling.
            var result = MatchLocalAndPllWarningPairs.Match(Handling(Local("Kontroller  INR\nukentlig", Handled)), Pll("Kontroller INR ukentlig", Handled));

            Assert.Equal(MatchLocalAndPllWarningPairs.MatchResult.KeepLocal, result);
        }

        [Fact]
        public void An_unhandled_local_warning_takes_over_the_pll_handling()
        {
            // With no note and no handled time, the local warning has never been handled.
            var local = Local(null, null);
            // This HPR number differs from the local one, so the merged warning's practitioner can
            // be traced to the PLL side.
            var pll = Pll("Kontroller INR", Handled, "987654321");
            var plls = new List<HandledInteractionWarning> { pll };

            var merged = MatchLocalAndPllWarningPairs.MatchAndMerge(Handling(local), plls);

            var warning = Assert.IsType<InteractionWarning>(Assert.Single(merged));
            // The taken-over PLL handling is removed from the caller's list, so it is not shown
            // again as a warning of its own.
            Assert.Empty(plls);
            // From here on, the merged warning carries the PLL handling's id, note, practitioner
            // and FromPll flag, while its medication names still come from the local warning.
            Assert.Equal(pll.HandledInteractionId, warning.Id);
            Assert.Equal("Kontroller INR", warning.AdditionalInformation);
            Assert.Equal("987654321", warning.HandledByPractitioner.Hpr);
            Assert.True(warning.FromPll);
            Assert.Equal("Marevan", warning.MedicationA);
        }

        [Fact]
        public void A_local_warning_handled_otherwise_is_kept_beside_the_pll_handling()
        {
            // This handling is a day earlier, has a different note and is marked as handled, so
            // neither the words nor the time agree with the PLL handling.
            var local = Local("Seponer Ibux", Handled.AddDays(-1), marked: true);

            Assert.Equal(MatchLocalAndPllWarningPairs.MatchResult.KeepBoth, MatchLocalAndPllWarningPairs.Match(Handling(local), Pll("Kontroller INR", Handled)));
            // With KeepBoth, MatchAndMerge returns the local warning and the PLL warning side by
            // side.
            Assert.Equal(2, MatchLocalAndPllWarningPairs.MatchAndMerge(Handling(local), new List<HandledInteractionWarning> { Pll("Kontroller INR", Handled) }).Count);
        }

        [Fact]
        public void A_pll_handling_of_other_treatments_does_not_match()
        {
            var pll = Pll("Kontroller INR", Handled);
            // Giving one side a fresh treatment id breaks the pair, so even an unhandled local
            // warning cannot take over this handling.
            pll.TreatmentB = new TreatmentReferenceInfo(Guid.NewGuid());

            Assert.Equal(MatchLocalAndPllWarningPairs.MatchResult.None, MatchLocalAndPllWarningPairs.Match(Handling(Local(null, null)), pll));
        }

        [Fact]
        public void Without_local_warnings_the_pll_handlings_are_shown_by_kind()
        {
            var notInFest = Pll("Kontroller INR", Handled);
            notInFest.NotReadFromFest = true;
            var doubleMedication = Pll("Bevisst", Handled);
            doubleMedication.InteractionWarningType = "DoubleMedicationWarning";
            var plain = Pll("Kontroller INR", Handled);

            // With an empty local list, every PLL handling is unmatched, and the results are
            // expected in input order.
            var shown = MatchLocalAndPllWarningPairs.GetMergedAndMatched(new List<HandledLocalInteraction>(), new[] { notInFest, doubleMedication, plain });

            // A handling flagged NotReadFromFest becomes an InteractionNotFoundWarning and keeps
            // the handling's id.
            Assert.IsType<InteractionNotFoundWarning>(shown[0]);
            Assert.Equal(notInFest.HandledInteractionId, shown[0].Id);
            // The type string selects a DoubleMedicationWarning, which carries the handling's
            // note.
            Assert.IsType<DoubleMedicationWarning>(shown[1]);
            Assert.Equal("Bevisst", shown[1].AdditionalInformation);
            // A plain handling is returned as the very same object.
            Assert.Same(plain, shown[2]);
        }
    }
}
