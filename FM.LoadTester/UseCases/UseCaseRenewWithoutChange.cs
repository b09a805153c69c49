/*
 * Registers the renew-without-change scenario under the name RenewWithoutChange and delegates both
 * steps to its operation. Initialize forwards unchanged, and each Run calls the operation's Run
 * with true.
 */
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    internal class UseCaseRenewWithoutChange : IUseCase
    {
        public const string Name = "RenewWithoutChange";

        private readonly IRenewPrescriptionWithoutChangeOperation renewPrescriptionWithoutChangeOperation;

        public UseCaseRenewWithoutChange(IRenewPrescriptionWithoutChangeOperation renewPrescriptionWithoutChangeOperation)
        {
            this.renewPrescriptionWithoutChangeOperation = renewPrescriptionWithoutChangeOperation;
        }

        public void Run()
        {
            this.renewPrescriptionWithoutChangeOperation.Run(true);
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        public void Initialize()
        {
            this.renewPrescriptionWithoutChangeOperation.Initialize();
        }
    }
}
