/*
 * Runs the interaction handling dialog's Register against stubs and checks what it sends. The
 * warnings dialog stub answers the four-argument ConfirmMedicationWarningsForImporting with a
 * prepared result and logs its arguments. The warning service and navigator stubs log every call.
 * When the handling is stored, the test expects PersistForForwarding with the PLL handling, then
 * SetHandledWarningAsActive with the new id, every handling's id and the type name, then a Close.
 * When it is cancelled, only the import call happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Choosing among the handlings of an interaction (S110): registering a new handling goes
    /// through the warnings dialog (S50), and the handling it stores becomes the active one of the
    /// chain, the handlings from the central list (PLL) kept for forwarding.
    /// </summary>
    public class SelectMedicationWarningTests
    {
        private readonly Guid treatmentId = Guid.NewGuid();
        private readonly Guid externalId = Guid.NewGuid();
        /// <summary>
        /// Name and arguments of each warning service call in call order, so both the sequence and
        /// the argument positions can be checked.
        /// </summary>
        private readonly List<Tuple<string, object[]>> serviceCalls = new List<Tuple<string, object[]>>();
        private readonly List<object[]> importCalls = new List<object[]>();
        private readonly List<string> navigatorCalls = new List<string>();

        /// <summary>
        /// Every handling built here shares one treatment reference and one medication pair; only
        /// FromPll differs between them.
        /// </summary>
        private InteractionWarning Handling(bool fromPll)
        {
            return new InteractionWarning
            {
                Id = Guid.NewGuid(),
                MedicationA = "Marevan",
                MedicationB = "Ibux",
                TreatmentA = new TreatmentReferenceInfo(treatmentId, externalId),
                IsMarkedAsHandled = true,
                FromPll = fromPll
            };
        }

        private S110SelectMedicationWarningViewModel Dialog(ShowMedicationWarningResult importResult)
        {
            var s50 = Service.For<IS50MedicationWarningsPresenter>(call =>
            {
                // Only the four-argument overload gets the prepared result; any other call returns
                // null.
                if (call.MethodName == "ConfirmMedicationWarningsForImporting" && call.ArgCount == 4)
                {
                    importCalls.Add(call.Args);
                    return importResult;
                }
                return null;
            });
            var wcf = Service.For<IWcfWarningService>(call =>
            {
                serviceCalls.Add(Tuple.Create(call.MethodName, call.Args));
                return null;
            });
            var navigator = Service.For<IViewNavigator>(call =>
            {
                navigatorCalls.Add(call.MethodName);
                return null;
            });
            return new S110SelectMedicationWarningViewModel(navigator, s50, wcf, Service.For<IPatientService>(call => null));
        }

        [Fact]
        public void A_new_handling_registered_in_the_warnings_dialog_becomes_the_active_one()
        {
            var newHandlingId = Guid.NewGuid();
            var dialog = Dialog(new ShowMedicationWarningResult { WarningsWereHandled = true, WarningId = newHandlingId });
            var fromPll = Handling(true);
            var local = Handling(false);
            dialog.Warnings = new List<InteractionWarningBase> { fromPll, local };

            dialog.Register();

            // Single also checks that the warnings dialog was asked exactly once. Positions one to
            // three hold the treatment id, the external id and the first medication name.
            var import = importCalls.Single();
            Assert.Equal(treatmentId, import[1]);
            Assert.Equal(externalId, import[2]);
            Assert.Equal("Marevan", import[3]);
            Assert.Equal(new[] { "PersistForForwarding", "SetHandledWarningAsActive" }, serviceCalls.Select(c => c.Item1));
            // Only the PLL handling is persisted for forwarding; the local one is not passed here.
            Assert.Same(fromPll, serviceCalls[0].Item2[0]);
            Assert.Equal(newHandlingId, serviceCalls[1].Item2[0]);
            // The ids of all handlings, PLL and local, in list order, so the new handling can
            // replace the whole chain.
            Assert.Equal(new[] { fromPll.Id.Value, local.Id.Value }, (List<Guid>)serviceCalls[1].Item2[1]);
            Assert.Equal("InteractionWarning", serviceCalls[1].Item2[2]);
            Assert.Contains("Close", navigatorCalls);
        }

        [Fact]
        public void A_registration_not_stored_leaves_the_chain_and_the_dialog_as_they_were()
        {
            var dialog = Dialog(new ShowMedicationWarningResult { ResultAction = MedicationWarningActionResultEnum.Cancel });
            dialog.Warnings = new List<InteractionWarningBase> { Handling(true) };

            dialog.Register();

            // The warnings dialog is still asked once; its cancel result stops every step after
            // it.
            Assert.Single(importCalls);
            Assert.Empty(serviceCalls);
            Assert.DoesNotContain("Close", navigatorCalls);
        }
    }
}
