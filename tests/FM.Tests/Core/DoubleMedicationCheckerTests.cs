/*
 * Tests DoubleMedicationChecker, which compares a medication about to be prescribed with the
 * current ones using the ATC level from the server configuration. The configuration is a RealProxy
 * whose transparent proxy answers only the ATC level getter and fails the test on any other call.
 * At level 4, a related ATC code, a shared ingredient or the same id each lead to a warning, with
 * one warning per other medication. At level 5 the aspirin match disappears.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;

    using FM.Common.DataModel.Warnings;
    using FM.Core;
    using FM.Core.Businesslogic.MedicationWarningCheckers;

    using Xunit;

    using Type = FM.Common.DataModel.Warnings.InteractionMedication.InteractionMedicationType;

    /// <summary>
    /// The double medication warning for a medication about to be prescribed: same ATC group (up to
    /// the configured level), a shared active ingredient or the same product; one
    /// warning per other medication.
    /// </summary>
    public class DoubleMedicationCheckerTests
    {
        /// <summary>
        /// The server's configuration (stored in the database): only the ATC level is asked for.
        /// </summary>
        private class Configuration : RealProxy
        {
            private readonly int atcLevel;

            public Configuration(int atcLevel) : base(typeof(IServerConfiguration))
            {
                this.atcLevel = atcLevel;
            }

            /// <summary>
            /// Each call on the proxied interface arrives here as a message. Anything but the
            /// AtcLevel getter fails the assertion; the reply returns atcLevel with no out
            /// arguments.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Assert.Equal("get_" + nameof(IServerConfiguration.AtcLevelForDoubleMedicationCheck), call.MethodName);
                return new ReturnMessage(atcLevel, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Level 4 is the default; the second test compares it with level 5.
        /// </summary>
        private static DoubleMedicationChecker Checker(int atcLevel = 4)
        {
            return new DoubleMedicationChecker((IServerConfiguration)new Configuration(atcLevel).GetTransparentProxy());
        }

        private static InteractionMedication Medication(string name, string atc, string id, params string[] activeIngredients)
        {
            return new InteractionMedication(Type.LegemiddelMerkevare, id, Guid.NewGuid(), null, null, name, atc, activeIngredients);
        }

        [Fact]
        public void WarnsOnceForEachMedicationOfTheSameAtcGroupIngredientOrProduct()
        {
            // Pinex shares ATC code, ingredient and id with Paracet yet must give one warning.
            // Aspirin shares neither ingredient nor id, only a related ATC code.
            var paracetamol = Medication("Paracet", "N02BE01", "ID1", "paracetamol");
            var current = new List<InteractionMedication>
            {
                Medication("Aspirin", "N02BA01", "ID2", "acetylsalisylsyre"),
                Medication("Pinex", "N02BE01", "ID1", "paracetamol"),
                Medication("Simvastatin", "C10AA01", "ID3", "simvastatin"),
                Medication("Local mixture", "Ikke angitt", "ID4")
            };

            var warnings = Checker().Check(paracetamol, current).Select(w => w.OtherMedicationName).ToList();

            // The order of the warnings is not part of the rule, so the names are sorted before
            // comparing.
            Assert.Equal(new[] { "Aspirin", "Pinex" }, warnings.OrderBy(n => n));
        }

        [Fact]
        public void TheConfiguredAtcLevelDecidesHowCloseTheGroupsMustBe()
        {
            var paracetamol = Medication("Paracet", "N02BE01", "ID1", "paracetamol");
            var aspirin = Medication("Aspirin", "N02BA01", "ID2", "acetylsalisylsyre");

            Assert.Single(Checker().Check(paracetamol, new List<InteractionMedication> { aspirin }));
            // N02BE01 against N02BA01: a warning at level 4, none at level 5.
            Assert.Empty(Checker(5).Check(paracetamol, new List<InteractionMedication> { aspirin }));
        }
    }
}
