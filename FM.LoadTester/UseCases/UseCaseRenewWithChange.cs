/*
 * Use case registered as RenewWithChange; Initialize and Run only forward to the renew-with-change
 * operation, so the runner's timing is that operation's alone.
 */
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// Registered under Name. The whole workflow is delegated to one operation.
    /// </summary>
    internal class UseCaseRenewWithChange : IUseCase
    {
        public const string Name = "RenewWithChange";

        private readonly IRenewPrescriptionWithChangeOperation renewPrescriptionWithChangeOperation;

        public UseCaseRenewWithChange(IRenewPrescriptionWithChangeOperation renewPrescriptionWithChangeOperation)
        {
            this.renewPrescriptionWithChangeOperation = renewPrescriptionWithChangeOperation;
        }

        public void Run()
        {
            this.renewPrescriptionWithChangeOperation.Run();
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        public void Initialize()
        {
            // Called once before the repeated runs, so the operation's test data is ready for
            // every Run.
            this.renewPrescriptionWithChangeOperation.Initialize();
        }
    }
}
