/*
 * Builder bootstraps the server's container, overrides the settings repository, the SLV link
 * writer and the stored-warnings repository with recorders, and resolves
 * IAutomaticFestRecordLinkBuilder from it. The settings dictionary each test passes is what
 * GetConfig returns. The tests then check IsRebuildNeeded, the result of ReBuildIfNeeded, the list
 * given to BuildLinks and the dictionary given to Save.
 */
namespace FM.Tests.Core
{
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.LinkBuilders;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Repositories;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// The catalogue links rebuilt when the settings ask for it (a database merge sets
    /// "System.ForceFestRecordLinkRebuildKat..."), by the server's container: the SLV warnings' links are written anew
    /// from all stored warnings and the settings that asked are cleared; with none set nothing is rebuilt. The settings,
    /// the stored warnings and the warnings' link writer are recorders.
    /// </summary>
    [Collection("ObjectFactory")]
    public class AutomaticFestRecordLinkBuilderTests
    {
        private readonly CallRecorder<IServerConfigurationRepository> settings = new CallRecorder<IServerConfigurationRepository>();
        private readonly CallRecorder<IOppfVarselSlvEntityLinkBuilder> slvLinks = new CallRecorder<IOppfVarselSlvEntityLinkBuilder>();
        /// <summary>
        /// A one-element list, so Assert.Same can show that this very list reaches BuildLinks.
        /// </summary>
        private readonly IList<OppfVarselSlv> stored = new List<OppfVarselSlv> { new OppfVarselSlv() };

        private IAutomaticFestRecordLinkBuilder Builder(Dictionary<string, string> config)
        {
            ApplicationServerBootstrapper.Bootstrap();
            // GetConfig returns the test's dictionary whatever arguments it gets.
            this.settings.Answer("GetConfig", a => config);
            var warnings = new CallRecorder<IFestRecordRepository<OppfVarselSlv>>().Answer("GetAllRecords", a => this.stored);
            ObjectFactory.Configure(x =>
            {
                x.For<IServerConfigurationRepository>().Use(this.settings.Instance);
                x.For<IOppfVarselSlvEntityLinkBuilder>().Use(this.slvLinks.Instance);
                x.For<IFestRecordRepository<OppfVarselSlv>>().Use(warnings.Instance);
            });
            return ObjectFactory.GetInstance<IAutomaticFestRecordLinkBuilder>();
        }

        [Fact]
        public void TheWarningsLinksAreRebuiltAndTheSettingsThatAskedCleared()
        {
            // Two catalogue keys are set to "1", one catalogue key is empty, and a key outside the
            // catalogue prefix is also "1".
            var builder = this.Builder(new Dictionary<string, string>
            {
                ["System.ForceFestRecordLinkRebuildKatVarselSlv"] = "1",
                ["System.ForceFestRecordLinkRebuildKatVirkestoff"] = "1",
                ["System.ForceFestRecordLinkRebuildKatVilkar"] = "",
                ["System.ForceInteractionDataRebuild"] = "1"
            });

            Assert.True(builder.IsRebuildNeeded);
            Assert.True(builder.ReBuildIfNeeded());

            Assert.Same(this.stored, this.slvLinks.Calls.Single(c => c.Item1 == "BuildLinks").Item2[0]);
            var cleared = (IDictionary<string, string>)this.settings.Calls.Single(c => c.Item1 == "Save").Item2[0];
            // Save receives only the two catalogue keys that held "1". The empty key and the
            // interaction-data key are left out.
            Assert.Equal(new[] { "System.ForceFestRecordLinkRebuildKatVarselSlv", "System.ForceFestRecordLinkRebuildKatVirkestoff" }, cleared.Keys.OrderBy(k => k));
            // Clearing writes an empty string for each key rather than removing it.
            Assert.All(cleared.Values, value => Assert.Equal(string.Empty, value));
        }

        [Fact]
        public void WithNoSettingAskingNothingIsRebuilt()
        {
            // A value of one space does not count as asking for a rebuild.
            var builder = this.Builder(new Dictionary<string, string> { ["System.ForceFestRecordLinkRebuildKatVarselSlv"] = " " });

            Assert.False(builder.IsRebuildNeeded);
            Assert.False(builder.ReBuildIfNeeded());
            // Assert.Empty covers every call on the link writer, not only BuildLinks.
            Assert.Empty(this.slvLinks.Calls);
            Assert.DoesNotContain(this.settings.Calls, c => c.Item1 == "Save");
        }
    }
}
