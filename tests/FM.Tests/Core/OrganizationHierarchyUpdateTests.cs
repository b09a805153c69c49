/*
 * Runs UpdateOrganizationHierarchy with recorders for the organisation directory, the hierarchy
 * repository and the log repository, then inspects the arguments those recorders received. Update
 * wires the three recorders, starts one automatic update for RESH id 100, and returns the outcome
 * together with the hierarchy and log recorders. Ended picks the entry handed to UpdateLog. One
 * test resolves both services from the bootstrapped container. The others cover a changed tree, an
 * unchanged tree and an institution the repository does not know.
 */
using System;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.AppServer;
using FM.Core.Businesslogic.OrganizationHierarchyUpdates;
using FM.Core.Repositories;
using StructureMap;
using Sydanor.Samlepunktet.Library.Test.DirectoryService;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// An organisation hierarchy update (WcfOrganizationUpdateService, UpdateOrganizationHierarchyTask): the
    /// institution's units are fetched from the organisation directory and stored as its tree, keeping the nodes it
    /// already had; the update's log entry is opened at the start and ends with the outcome and its text.
    /// </summary>
    [Collection("ObjectFactory")]
    public class OrganizationHierarchyUpdateTests
    {
        /// <summary>
        /// CreateNewLog hands this id out, and GetUpdateLog echoes it back, so the entry passed to
        /// UpdateLog can be matched against it.
        /// </summary>
        private static readonly Guid LogId = Guid.NewGuid();
        /// <summary>
        /// Passed as the task's UserId and expected again among CreateNewLog's arguments.
        /// </summary>
        private static readonly Guid User = Guid.NewGuid();

        /// <summary>
        /// The tree already held for institution 100: the root and one department, 200, each with
        /// its own Guid.
        /// </summary>
        private static OrganizationHierarchy Stored()
        {
            var root = new OrganizationHierarchy("Sykehuset", "100", Guid.NewGuid(), "AdministrativeUnit", NodeType.Institution) { Institution = new Institution { Name = "Sykehuset", RshId = "100" } };
            // The department's Guid and its default prescription type "E" are what the update must
            // keep when the directory renames the unit.
            root.Children.Add(new OrganizationHierarchy("Medisinsk", "200", Guid.NewGuid(), "ClinicalUnit", NodeType.Avdeling, root, false, null, new CodedString { V = "E" }));
            return root;
        }

        /// <summary>
        /// Passing null for stored makes the repository know no institution with RESH id 100, which
        /// drives the failure case.
        /// </summary>
        private static Tuple<bool, CallRecorder<IOrganizationHierarchyRepository>, CallRecorder<IOrganizationHierarchyUpdateLogRepository>> Update(OrganizationHierarchy stored, params UnitData[] units)
        {
            var directory = new CallRecorder<IOrfuWebService>().Answer("GetOrganizationData", args => units);
            var hierarchies = new CallRecorder<IOrganizationHierarchyRepository>().Answer("GetHierarchyOrganizationbyResh", args => stored);
            // GetUpdateLog builds its item from the id it is asked for (args[0]) and from
            // stored?.Id, so an unknown institution yields a null hierarchy id instead of an
            // exception here.
            var log = new CallRecorder<IOrganizationHierarchyUpdateLogRepository>()
                .Answer("CreateNewLog", args => LogId)
                .Answer("GetUpdateLog", args => new OrganizationHierarchyUpdateLogItem((Guid)args[0], new DateTime(2024, 3, 5, 2, 0, 0), User, "Henter organisasjonsstrukturen for RESH-id 100", true, null, stored?.Id));
            var successful = new UpdateOrganizationHierarchy(directory.Instance, hierarchies.Instance, log.Instance)
                .Start(new OrganizationHierarchyUpdateTaskParameter { UserId = User, IsAutomaticUpdate = true, ReshIdOfRootNode = "100" });
            return Tuple.Create(successful, hierarchies, log);
        }

        /// <summary>
        /// Single throws unless UpdateLog was called exactly once, so each caller also checks that
        /// the log is ended once.
        /// </summary>
        private static OrganizationHierarchyUpdateLogItem Ended(CallRecorder<IOrganizationHierarchyUpdateLogRepository> log) =>
            (OrganizationHierarchyUpdateLogItem)log.Calls.Single(c => c.Item1 == "UpdateLog").Item2[0];

        [Fact]
        public void TheServersContainerCreatesTheUpdateServiceAndTheScheduledUpdate()
        {
            // Bootstrap fills the static ObjectFactory, and xUnit runs no two tests of the
            // "ObjectFactory" collection in parallel. The instances are resolved inside a
            // RequestScope.
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                Assert.IsType<WcfOrganizationUpdateService>(ObjectFactory.GetInstance<IWcfOrganizationUpdateService>());
                Assert.IsType<UpdateOrganizationHierarchy>(ObjectFactory.GetInstance<IUpdateOrganizationHierarchy>());
            }
        }

        [Fact]
        public void TheDirectorysUnitsAreStoredAsTheTreeKeepingTheKnownNodesAndTheLogEndsWithSuccess()
        {
            var stored = Stored();
            // The directory renames unit 200, adds unit 300 under it, and sends unit 900, whose
            // parent 800 is not among the units; the Single checks below show that 900 ends up
            // nowhere in the stored tree.
            var result = Update(stored,
                new UnitData { ReshId = "100", Name = "Sykehuset", UnitType = UnitTypeEnum.AdministrativeUnit },
                new UnitData { ReshId = "200", ParentReshId = "100", Name = "Medisinsk klinikk", UnitType = UnitTypeEnum.ClinicalUnit },
                new UnitData { ReshId = "300", ParentReshId = "200", Name = "Post 3", UnitType = UnitTypeEnum.ClinicalUnit },
                new UnitData { ReshId = "900", ParentReshId = "800", Name = "Annet sted" });

            Assert.True(result.Item1);
            // The tree that is stored, read from the only call to
            // UpdateHiearchyAndDefaultPrescriptions.
            var tree = (OrganizationHierarchy)result.Item2.Calls.Single(c => c.Item1 == "UpdateHiearchyAndDefaultPrescriptions").Item2[0];
            Assert.Equal(stored.Id, tree.Id);
            Assert.Same(stored.Institution, tree.Institution);
            var department = tree.Children.Single();
            // The department takes the directory's new name but keeps its stored Guid, node type
            // and default prescription type.
            Assert.Equal(new object[] { stored.Children[0].Id, "Medisinsk klinikk", NodeType.Avdeling, "E" }, new object[] { department.Id, department.Name, department.NodeType, department.DefaultPrescriptionType.V });
            Assert.Equal("300", department.Children.Single().ReshId);
            // Unit 300 had no stored node, yet it still receives a non-empty Guid.
            Assert.NotEqual(Guid.Empty, department.Children.Single().Id);

            // The third argument is true, matching the IsAutomaticUpdate passed to Start, and the
            // last is the stored root's id.
            Assert.Equal(new object[] { User, "Henter organisasjonsstrukturen for RESH-id 100", true, (Guid?)stored.Id }, result.Item3.Calls.Single(c => c.Item1 == "CreateNewLog").Item2);
            var ended = Ended(result.Item3);
            Assert.Equal(new object[] { LogId, true, "Organisasjonsstrukturen er oppdatert" }, new object[] { ended.Id, ended.WasUpdateSuccessful, ended.ProgressText });
        }

        [Fact]
        public void AnUnchangedHierarchyIsNotStoredAgainAndAnUnknownInstitutionEndsTheLogWithFailure()
        {
            // The units repeat the stored names and parents exactly, so nothing is written, and
            // the update still counts as successful.
            var unchanged = Update(Stored(),
                new UnitData { ReshId = "100", Name = "Sykehuset", UnitType = UnitTypeEnum.AdministrativeUnit },
                new UnitData { ReshId = "200", ParentReshId = "100", Name = "Medisinsk", UnitType = UnitTypeEnum.ClinicalUnit });
            Assert.True(unchanged.Item1);
            Assert.DoesNotContain(unchanged.Item2.Calls, c => c.Item1 == "UpdateHiearchyAndDefaultPrescriptions");
            Assert.Equal("Organisasjonsstrukturen er uendret", Ended(unchanged.Item3).ProgressText);

            // With no stored hierarchy, Start returns false, nothing is stored, and the log ends
            // with a failure text that names the missing RESH id.
            var unknown = Update(null, new UnitData { ReshId = "200", ParentReshId = "100", Name = "Medisinsk" });
            Assert.False(unknown.Item1);
            Assert.DoesNotContain(unknown.Item2.Calls, c => c.Item1 == "UpdateHiearchyAndDefaultPrescriptions");
            var ended = Ended(unknown.Item3);
            Assert.False(ended.WasUpdateSuccessful);
            Assert.Equal("Oppdateringen av organisasjonsstrukturen feilet: Organisasjonsregisteret har ingen enhet med RESH-id 100", ended.ProgressText);
        }
    }
}
