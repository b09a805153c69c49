/*
 * Registers the load tester's use cases, the operations they are built from, the shared test-data
 * providers and a silent notification sink. Each use case is registered under a name, so a caller
 * can pick one by that name. Operations receive their WCF proxies and test data through
 * constructor injection. Test data is registered as singletons, so every operation resolved from
 * the container works with the same patient, user, M95, VIB and M2 data objects, and their
 * Initalize calls act on those shared instances.
 */
using FM.Client.Framework;
using FM.LoadTester.Operations;
using FM.LoadTester.TestData;
using FM.LoadTester.UseCases;
using StructureMap;
using StructureMap.Configuration.DSL;

namespace FM.LoadTester
{
    public class LoadTesterRegistry : Registry
    {
        public LoadTesterRegistry()
        {
            // These names are the keys for selecting a use case. UseCaseSearchMedicine's Name
            // constant repeats its key, so renaming one without the other leaves them out of step.
            For<IUseCase>().Use<UseCaseStartInbox>().Named("StartInbox");
            For<IUseCase>().Use<UseCaseOpenPatientAndRenewPrescriptions>().Named("OpenPatientAndRenewPrescriptions");
            For<IUseCase>().Use<UseCaseLesVarslinger>().Named("LesVarslinger");
            For<IUseCase>().Use<UseCaseOpenPatientAndCreatePrescription>().Named("OpenPatientAndCreatePrescription");
            For<IUseCase>().Use<UseCaseOpenPatient>().Named("OpenPatient");
            For<IUseCase>().Use<UseCaseRenewWithChange>().Named("RenewWithChange");
            For<IUseCase>().Use<UseCaseSearchMedicine>().Named("SearchMedicine");
            For<IUseCase>().Use<UseCaseAddPrescription>().Named("AddPrescription");
            For<IUseCase>().Use<UseCaseDeletePrescription>().Named("DeletePrescription");
            For<IUseCase>().Use<UseCaseRenewWithoutChange>().Named("RenewWithoutChange");

            For<ILesCaveOperation>().Use<LesCaveOperationOperation>();
            For<IStartPasientOperation>().Use<StartPasientOperation>();
            For<ILesVarerIBrukOperation>().Use<LesVarerIBrukOperationOperation>();
            For<IRenewPrescriptionWithoutChangeOperation>().Use<RenewPrescriptionWithoutChangeOperation>();
            For<ICreatePrescriptionOperation>().Use<CreatePrescriptionOperation>();
            For<ISignAndSendM1AndM5Operation>().Use<SignAndSendM1AndM5Operation>();
            For<ILesTakstOperation>().Use<LesTakstOperation>();
            For<IMedicineSearchOperation>().Use<MedicineSearchOperation>();
            For<ICreateHelfoApplicationOperation>().Use<CreateHelfoApplicationOperation>();
            For<IRenewPrescriptionWithChangeOperation>().Use<RenewPrescriptionWithChangeOperation>();
            For<IDeletePrescriptionOperation>().Use<DeletePrescriptionOperation>();


            ForSingletonOf<IPatientTestData>().Use<PatientTestData>();
            ForSingletonOf<IUserTestData>().Use<UserTestData>();
            ForSingletonOf<IM95TestData>().Use<M95TestData>();
            ForSingletonOf<IVibItemTestData>().Use<VibItemTestData>();
            ForSingletonOf<IM2TestData>().Use<M2TestData>();

            // Swaps the client's notification display for DummyNotification, so client code that
            // reports messages carries on without showing anything.
            ForSingletonOf<ISystemNotification>().Use<DummyNotification>();
        }
    }
    public class DummyNotification : ISystemNotification
    {
        public void ShowNotification(string message, string title = null)
        {
            // do nothing
        }
    }
}
