/*
 * Runs sample clinical warnings through the pop-up filter and asserts which ones survive. The
 * filter weighs three inputs: the user's pop-up level, whether an interaction is handled and still
 * active, and whether double medication is asked for. The shared warnings are static, so each
 * test's expected array names the same instances the filter was given.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Which clinical warnings pop up when a prescription is made: the user's interaction level, interactions
    /// already handled, and double medication on request.
    /// </summary>
    public class InteractionPopUpFilterTests
    {
        private static readonly InteractionWarning Avoid = new InteractionWarning { Severity = InteractionWarning.InteractionSeverity.Avoid };
        private static readonly InteractionWarning Precaution = new InteractionWarning { Severity = InteractionWarning.InteractionSeverity.TakePrecaution };
        private static readonly DoubleMedicationWarning Double = new DoubleMedicationWarning();

        /// <summary>
        /// ToList materialises the filter's output so the asserts compare a list in the order the
        /// filter yields it.
        /// </summary>
        private static IList<ClinicalWarning> Shown(InteractionPopups level, bool showDouble, params ClinicalWarning[] warnings)
        {
            return new InteractionPopUpWarningsFilter().FilterOutHandledInteractions(warnings, level, showDouble).ToList();
        }

        [Fact]
        public void Only_interactions_at_the_users_level_pop_up()
        {
            // Red lets through Avoid only, RedAndOrange adds TakePrecaution, and None drops both.
            // The output keeps the input order.
            Assert.Equal(new ClinicalWarning[] { Avoid }, Shown(InteractionPopups.Red, false, Avoid, Precaution));
            Assert.Equal(new ClinicalWarning[] { Avoid, Precaution }, Shown(InteractionPopups.RedAndOrange, false, Avoid, Precaution));
            Assert.Empty(Shown(InteractionPopups.None, false, Avoid, Precaution));
        }

        [Fact]
        public void An_interaction_already_handled_does_not_pop_up_again()
        {
            var handled = new HandledInteractionWarning { Severity = InteractionWarning.InteractionSeverity.Avoid, IsActive = true };
            var handlingWithdrawn = new HandledInteractionWarning { Severity = InteractionWarning.InteractionSeverity.Avoid, IsActive = false };

            // A handled warning stays hidden only while IsActive is true. Once inactive it pops up
            // again at level All.
            Assert.Equal(new ClinicalWarning[] { handlingWithdrawn }, Shown(InteractionPopups.All, false, handled, handlingWithdrawn));
        }

        [Fact]
        public void Double_medication_pops_up_only_when_the_user_wants_it()
        {
            // Double medication is not governed by the level alone: even at All it appears only
            // when showDouble is true.
            Assert.Empty(Shown(InteractionPopups.All, false, Double));
            Assert.Equal(new ClinicalWarning[] { Double }, Shown(InteractionPopups.All, true, Double));
        }
    }
}
