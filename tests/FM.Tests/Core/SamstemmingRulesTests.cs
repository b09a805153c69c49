/*
 * Resolves each samstemming service from the bootstrapped application server container. It drives
 * them with CAVE pairs, SamstemmingModel objects, M25 lines and EPJ prescriptions built in the
 * tests. CAVE items come from one helper that sets every action flag true, so any flag a test sees
 * false was cleared by the code under test. Membership in the ObjectFactory collection keeps these
 * tests from running in parallel with other tests that use the static container.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.ClientServerApi.Epj;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Framework.Samstemming;
    using FM.Common.Utilities;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.MultidoseHandlers;
    using FM.Core.Businesslogic.Samstemming;

    using StructureMap;
    using Xunit;

    using M25 = FM.Common.DataModel.M25.V2013_10_08;
    using M251 = FM.Common.DataModel.M251.V2013_10_08;
    using static FM.Common.DataModel.CodingSystems;
    using SamstemmingModel = FM.Common.DataModel.Samstemming;

    /// <summary>
    /// Samstemming's rules on the server: pairing the local CAVE records with the received ones, which actions a
    /// pair allows, when the samstemming screens open, the automatic answers to the pharmacy's questions, the M25
    /// LIB id check and the check of the prescriptions an EPJ hands in. The classes come from the server's own
    /// container.
    /// </summary>
    [Collection("ObjectFactory")]
    public class SamstemmingRulesTests
    {
        /// <summary>
        /// Bootstraps the container on every call and resolves T inside a RequestScope. The
        /// instance is returned after the scope is disposed, and the tests use it outside that
        /// scope.
        /// </summary>
        private static T Server<T>()
        {
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                return ObjectFactory.GetInstance<T>();
            }
        }

        /// <summary>
        /// Each call gets new CaveId and CaveGroupId values, so two items built from the same
        /// arguments still differ in id. A null atc leaves ATC null. The reaction code is the field
        /// the tests vary to make two records of one agent differ in content.
        /// </summary>
        private static SamstemmingCaveItem Cave(string name, string atc, string reaction, DateTime updated, bool discarded = false)
        {
            var info = new CaveInfo
            {
                CaveId = Guid.NewGuid(), CaveGroupId = Guid.NewGuid(), IsHeadOfCaveChain = true, Name = name, IsActive = true,
                ATC = atc == null ? null : new CodedValue { V = atc }, Reaksjon = new CodedValue { V = reaction }, UpdatedTimestamp = updated, IsDiscarded = discarded
            };
            // LastUpdated repeats the updated time, and all four action flags start true.
            return new SamstemmingCaveItem { CaveInfo = info, LastUpdated = updated, CanBeAdded = true, CanBeDiscarded = true, CanBeLinked = true, CanUpdateMatch = true };
        }

        [Fact]
        public void TheServersContainerHoldsTheSamstemmingMultidoseAndEpjClasses()
        {
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                // Each line checks the concrete type the container gives for an interface, so a
                // changed registration fails here.
                Assert.IsType<MatchLocalAndExternalCaveSamstemmingItems>(ObjectFactory.GetInstance<IMatchLocalAndExternalCaveSamstemmingItems>());
                Assert.IsType<DetermineCaveActions>(ObjectFactory.GetInstance<IDetermineCaveActions>());
                Assert.IsType<KnowWhenToShowSamstemming>(ObjectFactory.GetInstance<IKnowWhenToShowSamstemming>());
                Assert.IsType<ProcessAndAutomaticallyAnswerQuestions>(ObjectFactory.GetInstance<IProcessAndAutomaticallyAnswerQuestions>());
                Assert.IsType<CheckM25IdsUniqueness>(ObjectFactory.GetInstance<ICheckM25IdsUniqueness>());
                Assert.IsType<EpjReseptValidator>(ObjectFactory.GetInstance<IEpjReseptValidator>());
                Assert.IsType<RecallConditionChecker>(ObjectFactory.GetInstance<ICheckRecallConditionsWhenLinking>());
                Assert.IsType<VALMEBEX.Common.Utilities.StructuredDosingRenewValidator>(ObjectFactory.GetInstance<IValidateStructuredDosingRenew>());
                Assert.IsType<XmlParserAndValidator>(ObjectFactory.GetInstance<IParseAndValidateXml>());
            }
        }

        [Fact]
        public void ReceivedCaveRecordsPairBySameContentThenBySameAgentAndADiscardedOneIsRemembered()
        {
            // Times are offsets from one reading of now, so which record is newer follows from the
            // offsets alone.
            var now = DateTime.Now;
            var localSame = Cave("Penicillin", "J01C", "1", now.AddDays(-5));
            var localOlder = Cave("Ibux", "M01AE01", "1", now.AddDays(-5));
            var localNewer = Cave("Paracet", "N02BE01", "1", now);
            var localDiscarded = Cave("Albyl-E", "B01AC06", "1", now.AddDays(-9), discarded: true);
            var localOnly = Cave("Vival", "N05BA01", "1", now);
            // externalSame has the same name, ATC and reaction as localSame but a time five days
            // later, and the pair still reports AreEqual. The timestamp therefore does not enter
            // that comparison.
            var externalSame = Cave("Penicillin", "J01C", "1", now);
            // externalNewer shares the Ibux agent with localOlder but has another reaction and a
            // later time (one day ago against five). The pair is kept as an update from outside.
            var externalNewer = Cave("Ibux", "M01AE01", "2", now.AddDays(-1));
            // externalOlder is the reverse case. The local Paracet is newer (now against one day
            // ago), so the local side wins.
            var externalOlder = Cave("Paracet", "N02BE01", "2", now.AddDays(-1));
            // externalDiscarded has the same content as a discarded local record. Instead of
            // pairing with it, the matcher leaves Local null and records that record's CaveId.
            var externalDiscarded = Cave("Albyl-E", "B01AC06", "1", now);

            var pairs = Server<IMatchLocalAndExternalCaveSamstemmingItems>().Match(
                new List<SamstemmingCaveItem> { localSame, localOlder, localNewer, localDiscarded, localOnly },
                new List<SamstemmingCaveItem> { externalSame, externalNewer, externalOlder, externalDiscarded });

            // With four externals in one pair each, the fifth pair is the local-only Vival.
            Assert.Equal(5, pairs.Count);
            Assert.True(pairs.Single(p => p.External == externalSame).AreEqual);
            Assert.Same(localSame, pairs.Single(p => p.External == externalSame).Local);
            var updatable = pairs.Single(p => p.External == externalNewer);
            Assert.Same(localOlder, updatable.Local);
            Assert.True(updatable.ExternalRecordIsNewer);
            Assert.False(updatable.AreEqual);
            var localWins = pairs.Single(p => p.External == externalOlder);
            Assert.True(localWins.LocalRecordIsNewer);
            var discarded = pairs.Single(p => p.External == externalDiscarded);
            Assert.Null(discarded.Local);
            Assert.True(discarded.LocalRecordPreviouslyDiscarded);
            Assert.Equal(localDiscarded.CaveInfo.CaveId, discarded.LocallyDiscardedCaveId);
            Assert.Null(pairs.Single(p => p.Local == localOnly).External);
        }

        [Fact]
        public void APairAllowsOnlyTheActionsItsSidesPermitAndWithoutCaveEditingOnlyDiscarding()
        {
            var now = DateTime.Now;
            var actions = Server<IDetermineCaveActions>();
            // The newer and older flags are set by hand, as the matcher would set them, and the
            // timestamps agree with them.
            var updatable = new SamstemmingCavePair(Cave("Ibux", "M01AE01", "1", now.AddDays(-2)), Cave("Ibux", "M01AE01", "2", now)) { ExternalRecordIsNewer = true };
            var localNewer = new SamstemmingCavePair(Cave("Ibux", "M01AE01", "1", now), Cave("Ibux", "M01AE01", "2", now.AddDays(-2))) { LocalRecordIsNewer = true };
            // externalOnly and localOnly each have a single side, the shapes that adding and
            // marking inactive act on.
            var externalOnly = new SamstemmingCavePair(null, Cave("Vival", "N05BA01", "1", now));
            var localOnly = new SamstemmingCavePair(Cave("Paracet", "N02BE01", "1", now), null);

            Assert.True(actions.CanUpdateMatch(updatable));
            // When the local record is newer, the external one may not overwrite it.
            Assert.False(actions.CanUpdateMatch(localNewer));
            Assert.True(actions.CanBeAdded(externalOnly));
            // A pair that already has a local side cannot be added.
            Assert.False(actions.CanBeAdded(updatable));
            // The same external-only pair can or cannot be linked depending on the other pairs in
            // the list. Next to the updatable pair it is refused; next to a local-only pair it is
            // allowed.
            Assert.False(actions.CanBeLinked(externalOnly, new List<SamstemmingCavePair> { externalOnly, updatable }));
            Assert.True(actions.CanBeLinked(externalOnly, new List<SamstemmingCavePair> { externalOnly, localOnly }));
            // An external record newer than its local counterpart counts as unhandled; one the
            // local side outdates does not.
            Assert.True(actions.IsExternalUnhandled(updatable));
            Assert.False(actions.IsExternalUnhandled(localNewer));
            Assert.True(actions.LocalRecordIsNewerOrNotTheHeadOfChain(localNewer));

            // With false as the second argument (no CAVE editing, as the test name has it), adding
            // and linking are switched off and discarding stays on.
            actions.SetOperationsAvailability(externalOnly, false);
            Assert.False(externalOnly.External.CanBeAdded);
            Assert.False(externalOnly.External.CanBeLinked);
            Assert.True(externalOnly.External.CanBeDiscarded);
            // With true, a local-only record may be marked inactive.
            actions.SetOperationsAvailability(localOnly, true);
            Assert.True(localOnly.Local.CanBeMarkedAsInactive);
        }

        [Fact]
        public void SamstemmingOpensForUnhandledOrDifferingReceivedItemsButNotForAnAutomaticLookupOfLocalOnlyItems()
        {
            var now = DateTime.Now;
            var know = Server<IKnowWhenToShowSamstemming>();
            var patient = new PatientItem();
            var unhandled = new SamstemmingModel { CaveItems = new List<SamstemmingCavePair> { new SamstemmingCavePair(null, Cave("Vival", "N05BA01", "1", now)) } };
            // Same external-only pair, but flagged as discarded locally before, so it needs no
            // screen.
            var settled = new SamstemmingModel { CaveItems = new List<SamstemmingCavePair> { new SamstemmingCavePair(null, Cave("Vival", "N05BA01", "1", now)) { LocalRecordPreviouslyDiscarded = true } } };

            // The first two calls differ only in the pair list; all three flags are false.
            Assert.True(know.CaveSamstemmingShouldBeShown(patient, unhandled, false, false, false));
            Assert.False(know.CaveSamstemmingShouldBeShown(patient, settled, false, false, false));
            // Setting the last flag, or the first, to true keeps the screen closed for the same
            // unhandled pair.
            Assert.False(know.CaveSamstemmingShouldBeShown(patient, unhandled, false, false, true));
            Assert.False(know.CaveSamstemmingShouldBeShown(patient, unhandled, true, false, false));

            // A LIB pair with only a local side: an item the received list does not hold.
            var localOnly = new LookupResponse { Samstemming = new SamstemmingModel { LibItems = new List<SamstemmingLibPair> { new SamstemmingLibPair { Local = new SamstemmingItem { Name = "Paracet" } } } } };
            // The local-only pair opens the LIB screen when the last argument is false and not
            // when it is true, the case the test name calls an automatic lookup.
            Assert.True(know.LibSamstemmingShouldBeShown(patient, false, localOnly, false));
            Assert.False(know.LibSamstemmingShouldBeShown(patient, false, localOnly, true));
            // With the second argument true, the screen opens even for an empty LookupResponse and
            // a true last argument.
            Assert.True(know.LibSamstemmingShouldBeShown(patient, true, new LookupResponse(), true));
        }

        [Fact]
        public void ThePharmacysQuestionsAreMergedAndThoseTheItemSettlesAreAnsweredAutomatically()
        {
            var answers = Server<IProcessAndAutomaticallyAnswerQuestions>();
            var when = new DateTime(2026, 12, 1, 10, 0, 0);
            var line = new M25.EnkeltoppforingLIB
            {
                Sporsmal = new List<M25.Sporsmal>
                {
                    new M25.Sporsmal { Kode = PrescriptionQuestionTypesKodeverk.All.First(x => x.V == PrescriptionQuestionTypes.ShouldBeRenewed.V), Tidspunkt = when },
                    new M25.Sporsmal { Kode = PrescriptionQuestionTypesKodeverk.All.First(x => x.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V), Tidspunkt = when }
                }
            };
            // A VibItem pending in state M1Pending.
            var pending = new VibItem { CurrentState = VibItemStates.M1Pending };

            // The first call copies both received questions onto the item and answers each one at
            // once, and returns true. The renew question gets ItemRenewed and the include-in-LIB
            // question gets ItemAddedToVib, in the line's order.
            Assert.True(answers.ProcessQuestions(pending, line, null));
            Assert.Equal(2, pending.Questions.Count);
            Assert.Equal(PrescriptionAnswerTypes.ItemRenewed.V, pending.Questions[0].Answer.Type.V);
            Assert.Equal(PrescriptionAnswerTypes.ItemAddedToVib.V, pending.Questions[1].Answer.Type.V);
            // Processing the same line again adds nothing and returns false, so questions already
            // on the item are not merged twice.
            Assert.False(answers.ProcessQuestions(pending, line, null));

            // An unsent message from the doctor, which has to survive a line that carries no
            // questions.
            var unsent = new PrescriptionQuestion { Type = PrescriptionQuestionTypesKodeverk.MessageFromDoctor, Sent = false };
            var item = new VibItem { Questions = new List<PrescriptionQuestion> { unsent, new PrescriptionQuestion { Type = PrescriptionQuestionTypesKodeverk.All[0] } } };
            // Against an empty line, the question of type All[0] is dropped, the unsent doctor
            // message is kept, and the call returns true.
            Assert.True(answers.ProcessQuestions(item, new M25.EnkeltoppforingLIB(), null));
            Assert.Same(unsent, item.Questions.Single());
        }

        [Fact]
        public void AStoppedItemsOpenQuestionsAndARejectedLineAreAnsweredNegatively()
        {
            var answers = Server<IProcessAndAutomaticallyAnswerQuestions>();
            // Local function that finds the full coded value for a question type in the code list
            // by its V code.
            CodedValue Type(CodedString type) => PrescriptionQuestionTypesKodeverk.All.First(x => x.V == type.V);
            var line = new M25.EnkeltoppforingLIB
            {
                Sporsmal = new List<M25.Sporsmal>
                {
                    new M25.Sporsmal { Kode = Type(PrescriptionQuestionTypes.ShouldBeStopped), Tidspunkt = DateTime.Now },
                    new M25.Sporsmal { Kode = Type(PrescriptionQuestionTypes.ShouldBeRenewed), Tidspunkt = DateTime.Now },
                    new M25.Sporsmal { Kode = Type(PrescriptionQuestionTypes.ProposedToAddWithoutQuestion), Tidspunkt = DateTime.Now }
                }
            };
            var stopped = new VibItem();

            // Each of the line's three questions gets an answer written into the line and is
            // copied onto the item as a question.
            answers.AnswerForStopped(stopped, line, DateTime.Today);

            // Stop is answered ItemStopped, renew ItemNotRenewed and add-without-question
            // ItemNotAddedToVib, in the line's order.
            Assert.Equal(new[] { PrescriptionAnswerTypes.ItemStopped.V, PrescriptionAnswerTypes.ItemNotRenewed.V, PrescriptionAnswerTypes.ItemNotAddedToVib.V }, line.Sporsmal.Select(s => s.Svar.Kode.V));
            Assert.Equal(3, stopped.Questions.Count);
            // The stop answer is the accepted one, on the item's first question.
            Assert.True(stopped.Questions[0].Answer.Accepted);

            var rejected = new M25.EnkeltoppforingLIB();
            // Rejecting with an empty question list adds one doctor's message to the line, with
            // the given id as its Stiller.
            answers.RejectIncludeInLib(rejected, new List<M25.Sporsmal>(), "8765");
            Assert.Equal(PrescriptionQuestionTypes.MessageFromDoctor.V, rejected.Sporsmal.Single().Kode.V);
            Assert.Equal("8765", rejected.Sporsmal.Single().Stiller);
        }

        [Fact]
        public void AnM25WithTheSameLibIdTwiceHasDuplicates()
        {
            var check = Server<ICheckM25IdsUniqueness>();
            var twice = new M251.LegemidlerIBruk();
            twice.EnkeltoppforingLIB.Add(new M251.EnkeltoppforingLIB { Id = "A" });
            twice.EnkeltoppforingLIB.Add(new M251.EnkeltoppforingLIB { Id = "A" });
            var once = new M251.LegemidlerIBruk();
            once.EnkeltoppforingLIB.Add(new M251.EnkeltoppforingLIB { Id = "A" });
            // Ids A and a count as different, so the check compares ids case-sensitively.
            once.EnkeltoppforingLIB.Add(new M251.EnkeltoppforingLIB { Id = "a" });

            Assert.True(check.HasDuplicatedLibIds(twice));
            Assert.False(check.HasDuplicatedLibIds(once));
        }

        [Fact]
        public void EpjPrescriptionsNeedExactlyOneDocumentAndDistinctIds()
        {
            var validator = Server<IEpjReseptValidator>();
            // Both prescriptions share one document object; the check asks only that each has a
            // document.
            var document = new FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare();

            Assert.True(validator.ValidateResepts(new[] { new EpjResept { ReseptId = "1", ReseptDokHandelsvare = document }, new EpjResept { ReseptId = "2", ReseptDokHandelsvare = document } }).IsValid);
            // A prescription without a document fails.
            Assert.False(validator.ValidateResepts(new[] { new EpjResept { ReseptId = "1" } }).IsValid);
            // Two prescriptions with the same ReseptId fail even though both have documents.
            Assert.False(validator.ValidateResepts(new[] { new EpjResept { ReseptId = "1", ReseptDokHandelsvare = document }, new EpjResept { ReseptId = "1", ReseptDokHandelsvare = document } }).IsValid);

            // Converting an EpjApi prescription that has no document fails, and the message quotes
            // its id in single quotes.
            var withoutDocument = validator.ConvertResepts(new[] { new FM.Common.DataModel.EpjApi.Resept { ReseptId = "3" } });
            Assert.False(withoutDocument.IsValid);
            Assert.Contains("'3'", withoutDocument.ErrorMessage);
        }
    }
}
