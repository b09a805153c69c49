/*
 * Use case the runner finds by its registered name. Initialize and Run pass straight through to
 * the create-prescription operation, so a run's time is that operation's time.
 */
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// Registered under Name. The whole workflow is delegated to one operation.
    /// </summary>
    internal class UseCaseAddPrescription : IUseCase
    {
        /// <summary>
        /// Has to match the name the use case is registered under and the name written in the
        /// runner's input file.
        /// </summary>
        public const string Name = "AddPrescription";

        private readonly ICreatePrescriptionOperation createPrescriptionOperation;

        public UseCaseAddPrescription(ICreatePrescriptionOperation createPrescriptionOperation)
        {
            this.createPrescriptionOperation = createPrescriptionOperation;
        }

        public void Run()
        {
            this.createPrescriptionOperation.Run();
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        public void Initialize()
        {
            this.createPrescriptionOperation.Initialize();
        }
    }
}
