/*
 * Checks the core-record and external-prescription paths of ProcessSamstemming, the EPJ paths of
 * HandlePrescriptionsForEpj, and one discharge case of HandleDischargePrescriptions. The
 * dependencies are CallRecorder instances: the tests set their answers and read their Calls, each
 * a member name with its argument array. The recorder fields are shared by the two factory
 * methods. An answer a test adds therefore stays in effect for every later Samstemming() or Epj()
 * object in that test. xUnit creates the class anew for each test, so nothing carries over between
 * tests.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    using FM.Common.ClientServerApi;
    using FM.Common.ClientServerApi.Epj;
    using FM.Common.DataModel;
    using FM.Common.DataModel.EpjApi;
    using FM.Common.Framework;
    using FM.Core.Businesslogic;
    using FM.Core.Businesslogic.Epj;
    using FM.Core.Businesslogic.MultidoseHandlers;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Businesslogic.Samstemming;
    using FM.Core.Businesslogic.StateMachine;
    using FM.Core.Businesslogic.VibItems;
    using FM.Core.Exceptions;
    using FM.Core.Repositories;

    using Xunit;

    using static FM.Common.DataModel.CodingSystems;
    using SamstemmingModel = FM.Common.DataModel.Samstemming;

    /// <summary>
    /// The samstemming of a lookup (ProcessSamstemming) and the EPJ's prescriptions (HandlePrescriptionsForEpj) over
    /// their repositories and the list preparation, which are recorders of their calls; when samstemming shows is
    /// the server's own KnowWhenToShowSamstemming.
    /// </summary>
    public class SamstemmingAndEpjProcessingTests
    {
        /// <summary>
        /// These recorders are shared by both factories and by the tests. A test may add answers
        /// before, or between, factory calls.
        /// </summary>
        private readonly CallRecorder<IPatientRepository> patients = new CallRecorder<IPatientRepository>();
        private readonly CallRecorder<IPrepareSamstemmingList> lists = new CallRecorder<IPrepareSamstemmingList>();
        private readonly CallRecorder<IProcessM25Message> m25Processing = new CallRecorder<IProcessM25Message>();
        private readonly CallRecorder<IVibItemRepository> vibItems = new CallRecorder<IVibItemRepository>();
        private readonly CallRecorder<IVibItemBuilder> builder = new CallRecorder<IVibItemBuilder>();
        /// <summary>
        /// The one state machine that every GetStateMachineForItem lookup returns. Tests answer its
        /// CanSave getter and count its Save calls.
        /// </summary>
        private readonly CallRecorder<IStateMachineActions> stateMachine = new CallRecorder<IStateMachineActions>();

        /// <summary>
        /// Uses the real KnowWhenToShowSamstemming over DetermineCaveActions, so the Show flags in
        /// a response come from server logic, not from answers. The wrapper returns an empty list,
        /// and discharge handling returns no results.
        /// </summary>
        private ProcessSamstemming Samstemming()
        {
            var wrapper = new CallRecorder<IWrapVibItemsIntoVibItemInfo>().Answer("WrapVibWithCaveAndSlvCheck", args => new List<VibItemInfoBase>());
            return new ProcessSamstemming(patients.Instance, lists.Instance, m25Processing.Instance,
                new KnowWhenToShowSamstemming(new FM.Common.Framework.Samstemming.DetermineCaveActions()),
                new CallRecorder<IHandleDischargePrescriptions>().Answer("HandlePatientDischargeRevised", args => new List<DischargeHandlingResult>()).Instance,
                new CallRecorder<ICompareAndUpdatePatientAddresses>().Instance, new CallRecorder<IM25MessagesRepository>().Instance,
                vibItems.Instance, wrapper.Instance);
        }

        /// <summary>
        /// Each call answers GetPatientById again, returning a patient whose Id is the id asked
        /// for. All state-machine lookups are routed to the shared stateMachine recorder.
        /// </summary>
        private HandlePrescriptionsForEpj Epj()
        {
            patients.Answer("GetPatientById", args => new PatientItem { Id = (Guid)args[0] });
            var provider = new CallRecorder<IStateMachineProvider>().Answer("GetStateMachineForItem", args => stateMachine.Instance);
            return new HandlePrescriptionsForEpj(patients.Instance, vibItems.Instance, new CallRecorder<IReseptGenerator>().Instance, builder.Instance,
                provider.Instance, new CallRecorder<ITryToParseAndValidateXmlFromBase64>().Instance);
        }

        [Fact]
        public void ACoreRecordLookupThatFailedBringsItsErrorAndNoList()
        {
            // Error is set on the FinnLegemidlerResponse. The response keeps that error, has no
            // Samstemming and needs no samstemming, and PrepareList is never called.
            var response = Samstemming().ProcessWithKjernejournalResponse(new FinnLegemidlerResponse { Error = "KJF-1 down" }, Guid.NewGuid(), false, true);

            Assert.True(response.IsKjLookup);
            Assert.Equal(new[] { "KJF-1 down" }, response.KjErrorMessages);
            Assert.Null(response.Samstemming);
            Assert.Empty(lists.Calls);
            Assert.False(response.SamstemmingNeeded);
        }

        [Fact]
        public void StoredPrescriptionsAreReconciledTheM25LinesProcessedWithTheM251DateAndTheListShownForAReceivedItem()
        {
            var m251Date = new DateTime(2026, 12, 1);
            var external = new SamstemmingItem { Name = "Paracet", FromM25 = true };
            // PrepareList returns an M251 list with one external M25 LIB pair and no cave pairs.
            // Its M25Date is the value that M25 processing should receive.
            lists.Answer("PrepareList", args => new SamstemmingModel
            {
                M25MessageType = M25MessageType.M251,
                M25Date = m251Date,
                LibItems = new List<SamstemmingLibPair> { new SamstemmingLibPair { External = external } },
                CaveItems = new List<SamstemmingCavePair>()
            });
            var patient = new PatientItem { Id = Guid.NewGuid() };

            var response = Samstemming().ProcessWithExternalPrescriptions(new M25Item(), new List<VibItem>(), patient, false, true, false);

            var processed = m25Processing.Calls.Single(c => c.Item1 == "Process");
            // The fifth argument of Process is the M25 date, which is taken from the prepared
            // list.
            Assert.Equal(m251Date, processed.Item2[4]);
            // With one LIB pair and no cave pairs, only the LIB part of samstemming is shown.
            Assert.True(response.ShowLibSamstemming);
            Assert.False(response.ShowCaveSamstemming);
            Assert.True(response.PatientHasLIBPrescriptions);
            // Nothing supplies a multidose responsible doctor, and the response flags that
            // absence.
            Assert.True(response.NoMultidoseResponsibleDoctor);
            Assert.NotNull(response.VibItems);
        }

        [Fact]
        public void AnEpjPrescriptionWhoseIdIsStoredIsKnownAndTheOthersBecomeItems()
        {
            // Only the message id "known" loads a stored item. Any other id, including a missing
            // one, loads null.
            vibItems.Answer("LoadVibItemByMessageId", args => (string)args[0] == "known" ? new VibItem() : null);
            // Each new item keeps the patient id and type passed to CreateNewVibItem. That lets
            // the type assert below see the type the handler asked for.
            builder.Answer("CreateNewVibItem", args => new VibItem { PatientId = (Guid)args[0], PrescriptionType = (CodedString)args[1] });

            var items = Epj().GetUnknownPrescriptionsForPatientForSkrivPasient(Guid.NewGuid(),
                new List<EpjResept> { new EpjResept { ReseptId = "known" }, new EpjResept { ReseptId = "new" }, new EpjResept() }, false);

            // Three entries give two items. None is marked InVib, and all are of the imported
            // type. PrescriptionExists then confirms that only "known" is stored.
            Assert.Equal(2, items.Count);
            Assert.All(items, item => Assert.False(item.InVib));
            Assert.All(items, item => Assert.Equal(PrescriptionType.ImportedPrescription.V, item.PrescriptionType.V));
            Assert.True(Epj().PrescriptionExists("known"));
            Assert.False(Epj().PrescriptionExists("new"));
        }

        [Fact]
        public void AnEpjPrescriptionIsSavedOnlyWhenItsStateMachineAllowsAndAWriteFailsOtherwise()
        {
            var item = new VibItem { HistoryGroupId = Guid.NewGuid(), PatientId = Guid.NewGuid() };

            // While CanSave has no true answer, the save returns false and Save is never called.
            Assert.False(Epj().SaveSinglePrescriptionForPatient(item));
            Assert.DoesNotContain(stateMachine.Calls, c => c.Item1 == "Save");

            builder.Answer("CreateNewVibItem", args => new VibItem());
            // In that same state, the correspondence write for a single entry throws
            // BusinessLogicException.
            Assert.Throws<BusinessLogicException>(() => Epj().SkrivKorresondanseInfo(Guid.NewGuid(), new List<EpjResept> { new EpjResept { ReseptId = "R-9" } }));

            // The CanSave getter is answered by its accessor name. From here on, every Epj()
            // object gets a state machine that allows saving.
            stateMachine.Answer("get_CanSave", args => true);
            Assert.True(Epj().SaveSinglePrescriptionForPatient(item));
            var save = stateMachine.Calls.Single(c => c.Item1 == "Save");
            // Save's third argument is the item source, which must be Epj.
            Assert.Equal(ItemSource.Epj.V, ((CodedString)save.Item2[2]).V);
            // Now that saving is allowed, the same correspondence write returns Returkode 0.
            Assert.Equal(0, Epj().SkrivKorresondanseInfo(Guid.NewGuid(), new List<EpjResept> { new EpjResept { ReseptId = "R-9" } }).Returkode);
        }

        [Fact]
        public void AnEpjEntryWithOnlyAListIdIsNotMatchedToALocalRowWithoutAPrescriptionIdButSavedAsIncoming()
        {
            var changed = new DateTime(2026, 3, 1);
            // GetUninitializedObject runs no constructor, so the local row info has only the Item
            // set next.
            var local = (LibItemInfo)FormatterServices.GetUninitializedObject(typeof(LibItemInfo));
            local.Item = new VibItem { Id = Guid.NewGuid() };
            // The local row has an internal id and a LibId but no ReseptId. Its incoming item has
            // the same change time as the EPJ entry.
            var unrelated = new SamstemmingItem { InternalId = local.Item.Id, LibId = Guid.NewGuid(), LocalLibItemInfo = local, IncomingVibItem = new VibItem { PrescriptionCreateTime = changed } };
            // The EPJ entry has only a LibId, different from the row's, and its SistEndret equals
            // that change time.
            var epj = new DischargeHandlingResult(new LibOppforing { LibId = Guid.NewGuid().ToString(), SistEndret = changed }, new VibItem());
            var wcf = new CallRecorder<IWcfVibService>();
            stateMachine.Answer("get_CanSave", args => true);
            // The discharge is Ready and saving is allowed. The WCF recorder shows whether the
            // service is called at all.
            var handler = new HandleDischargePrescriptions(new CallRecorder<IClock>().Instance,
                new CallRecorder<IPatientDischargeRepository>().Answer("Get", args => new PatientDischarge { Status = PatientDischargeStatus.Ready }).Instance,
                null, null, vibItems.Instance, new CallRecorder<IStateMachineProvider>().Answer("GetStateMachineForItem", args => stateMachine.Instance).Instance,
                new CallRecorder<ILinkVibItems>().Instance, wcf.Instance, new CallRecorder<FM.Core.IUserInformation>().Instance, new CallRecorder<IManageAuditTrail>().Instance);

            handler.HandleChangedAndStoppedPrescriptionsNotLocallyKnown(new PatientItem { Id = Guid.NewGuid() }, null, new List<SamstemmingItem> { unrelated }, new List<DischargeHandlingResult> { epj });

            // The WCF service is not called, so the entry is not matched to the unrelated row. Its
            // item is instead marked InVib and saved exactly once.
            Assert.Empty(wcf.Calls);
            Assert.True(epj.VibItem.InVib);
            Assert.Single(stateMachine.Calls, c => c.Item1 == "Save");
        }
    }
}
