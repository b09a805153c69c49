/*
 * Checks that the bootstrapped container resolves the warning and CAVE contracts to their WCF
 * classes inside a request scope. It also checks how WcfCaveService formats CAVE names, which
 * needs none of its dependencies, so that service is built with nulls.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.AppServer;
using StructureMap;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The CAVE contract on the server: the names of the patient's CAVE entries shown in the patient banner and on
    /// the printed forms.
    /// </summary>
    [Collection("ObjectFactory")]
    public class WarningAndCaveServiceTests
    {
        [Fact]
        public void TheServersContainerAnswersTheWarningAndCaveContracts()
        {
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                Assert.IsType<WcfWarningService>(ObjectFactory.GetInstance<IWcfWarningService>());
                Assert.IsType<WcfCaveService>(ObjectFactory.GetInstance<IWcfCaveService>());
            }
        }

        [Fact]
        public void CaveNamesShowTheSubstancesOrTheirNumberTheExcipientReactionAndTheAtcCode()
        {
            var caves = new List<CaveInfo>
            {
                new CaveInfo { Name = "Paralgin forte", Details = new List<string> { "Kodein", "Paracetamol" } },
                new CaveInfo { Name = "Combivent", Details = new List<string> { "A", "B", "C", "D" } },
                new CaveInfo { Name = "Albyl-E", InactiveSubstanceReaction = true, Details = new List<string> { "Acetylsalisylsyre" } },
                new CaveInfo { Name = "Penicillin", ATC = new CodedValue { V = "J01C", DN = "Penicilliner" } }
            };

            // With 3 passed, two substances are listed in parentheses while four are replaced by
            // the count format. The excipient reaction adds the "Hjelpestoff" text, and an ATC
            // code is shown by its V in brackets.
            var names = new WcfCaveService(null, null, null, null).GetCaveItemNames(caves, 3, "Inneholder {0} virkestoffer", "Hjelpestoff", true);

            Assert.Equal(new[] { "Paralgin forte (Kodein, Paracetamol)", "Combivent Inneholder 4 virkestoffer", "Albyl-E (Hjelpestoff)", "Penicillin [J01C]" }, names);
        }
    }
}
