/*
 * Times a fuller session: open the patient (CAVE, medicines in use, patient details), create a
 * prescription, then read CAVE and medicines in use again and read the day's rates. The CAVE and
 * medicines operations run twice per run, so they count twice in each elapsed time.
 */
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// Use case that opens a patient, creates a prescription and reads the lists again.
    /// </summary>
    internal class UseCaseOpenPatientAndCreatePrescription : IUseCase
    {
        public const string Name = "OpenPatientAndCreatePrescription";

        private readonly ILesCaveOperation lesCaveOperation;
        private readonly ILesVarerIBrukOperation lesVarerIBrukOperation;
        private readonly IStartPasientOperation startPasientOperation;
        private readonly ICreatePrescriptionOperation createPrescriptionOperation;
        private readonly ILesTakstOperation lesTakstOperation;

        public UseCaseOpenPatientAndCreatePrescription(ILesCaveOperation lesCaveOperation, ILesVarerIBrukOperation lesVarerIBrukOperation, IStartPasientOperation startPasientOperation, ICreatePrescriptionOperation createPrescriptionOperation, ILesTakstOperation lesTakstOperation)
        {
            this.lesCaveOperation = lesCaveOperation;
            this.lesVarerIBrukOperation = lesVarerIBrukOperation;
            this.startPasientOperation = startPasientOperation;
            this.createPrescriptionOperation = createPrescriptionOperation;
            this.lesTakstOperation = lesTakstOperation;
        }

        public void Run()
        {
            lesCaveOperation.Run();
            lesVarerIBrukOperation.Run();
            startPasientOperation.Run();

            // Placed between the two reads, so the second CAVE and medicines reads come after a
            // write to the server.
            createPrescriptionOperation.Run();

            lesCaveOperation.Run();
            lesVarerIBrukOperation.Run();
            // Rates are read only in the second part, after the prescription exists.
            lesTakstOperation.Run();
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        /// <summary>
        /// All five operations are initialized up front, including the rate and prescription ones
        /// used only later in Run, as each relies on its own test data.
        /// </summary>
        public void Initialize()
        {
            lesCaveOperation.Initialize();
            lesVarerIBrukOperation.Initialize();
            startPasientOperation.Initialize();
            createPrescriptionOperation.Initialize();
            lesTakstOperation.Initialize();
        }
    }
}
