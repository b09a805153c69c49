using FM.Common;
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    using FM.Common.ClientServerApi;

    /// <summary>
    /// Use case that opens a patient, renews a random number of prescriptions, optionally signs and
    /// sends, then reloads the lists.
    /// </summary>
    internal class UseCaseOpenPatientAndRenewPrescriptions : IUseCase
    {
        public const string Name = "OpenPatientAndRenewPrescriptions";

        private readonly ILesCaveOperation lesCaveOperation;
        private readonly ILesVarerIBrukOperation lesVarerIBrukOperation;
        private readonly IStartPasientOperation startPasientOperation;
        private readonly IRenewPrescriptionWithoutChangeOperation renewPrescriptionWithoutChangeOperation;
        private readonly ISignAndSendM1AndM5Operation signAndSendM1AndM5Operation;
        private readonly ILesTakstOperation lesTakstOperation;
        private readonly IWcfConfigurationService configurationService;

        private bool isRfAvailable;

        public UseCaseOpenPatientAndRenewPrescriptions(ILesCaveOperation lesCaveOperation, ILesVarerIBrukOperation lesVarerIBrukOperation, IStartPasientOperation startPasientOperation, IRenewPrescriptionWithoutChangeOperation renewPrescriptionWithoutChangeOperation, ISignAndSendM1AndM5Operation signAndSendM1AndM5Operation, ILesTakstOperation lesTakstOperation, IWcfConfigurationService configurationService)
        {
            this.lesCaveOperation = lesCaveOperation;
            this.lesVarerIBrukOperation = lesVarerIBrukOperation;
            this.startPasientOperation = startPasientOperation;
            this.renewPrescriptionWithoutChangeOperation = renewPrescriptionWithoutChangeOperation;
            this.signAndSendM1AndM5Operation = signAndSendM1AndM5Operation;
            this.lesTakstOperation = lesTakstOperation;
            this.configurationService = configurationService;
        }

        /// <summary>
        /// Initialize must run first; before that, isRfAvailable stays false and signing is
        /// skipped.
        /// </summary>
        public void Run()
        {
            lesCaveOperation.Run();
            lesVarerIBrukOperation.Run();
            startPasientOperation.Run();
            
            // This count drives both the renewal loop and the number passed to signing.
            var numberOfPrescriptions = RandomHelper.GetInteger(1, 6);
            for (int i = 0; i < numberOfPrescriptions; i++)
            {
                // True only on the last renewal, so reloadVib is requested once per run.
                renewPrescriptionWithoutChangeOperation.Run(i == numberOfPrescriptions - 1);
            }

            // The RF availability was captured at Initialize and is not rechecked per run.
            if (isRfAvailable)
            {
                signAndSendM1AndM5Operation.Run(true, numberOfPrescriptions);
            }

            // The same reads are repeated after renewal, so they are measured in both states.
            lesCaveOperation.Run();
            lesVarerIBrukOperation.Run();
            lesTakstOperation.Run();
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        /// <summary>
        /// The RF check is done once here rather than on every Run.
        /// </summary>
        public void Initialize()
        {
            this.isRfAvailable = configurationService.GetAllConfigurationParameters().IsRfAvailable;
            lesCaveOperation.Initialize();
            lesVarerIBrukOperation.Initialize();
            startPasientOperation.Initialize();
            renewPrescriptionWithoutChangeOperation.Initialize();
            signAndSendM1AndM5Operation.Initialize();
            lesTakstOperation.Initialize();
        }
    }
}
