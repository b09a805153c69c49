/*
 * Use case found by its registered name whose Initialize and Run only forward to the
 * delete-prescription operation, so the runner times exactly that operation.
 */
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// Registered under Name. The whole workflow is delegated to one operation.
    /// </summary>
    internal class UseCaseDeletePrescription : IUseCase
    {
        public const string Name = "DeletePrescription";

        private readonly IDeletePrescriptionOperation deletePrescriptionOperation;

        public UseCaseDeletePrescription(IDeletePrescriptionOperation deletePrescriptionOperation)
        {
            this.deletePrescriptionOperation = deletePrescriptionOperation;
        }

        public void Run()
        {
            this.deletePrescriptionOperation.Run();
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        public void Initialize()
        {
            // The runner calls this once before the loop of runs, so the operation's test data is
            // loaded before the first delete.
            this.deletePrescriptionOperation.Initialize();
        }
    }
}
