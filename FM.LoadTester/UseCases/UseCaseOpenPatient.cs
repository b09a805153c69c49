/*
 * Times opening a patient as three operations back to back: CAVE, medicines in use, then the
 * patient with pending actions and warnings. Each operation takes its patient from its own test
 * data, so the three need not concern the same patient.
 */
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// Use case that opens a patient: CAVE, medicines in use and the patient itself are read.
    /// </summary>
    internal class UseCaseOpenPatient : IUseCase
    {
        public const string Name = "OpenPatient";

        private readonly ILesCaveOperation lesCaveOperation;
        private readonly ILesVarerIBrukOperation lesVarerIBrukOperation;
        private readonly IStartPasientOperation startPasientOperation;

        public UseCaseOpenPatient(ILesCaveOperation lesCaveOperation, ILesVarerIBrukOperation lesVarerIBrukOperation, IStartPasientOperation startPasientOperation)
        {
            this.lesCaveOperation = lesCaveOperation;
            this.lesVarerIBrukOperation = lesVarerIBrukOperation;
            this.startPasientOperation = startPasientOperation;
        }

        public void Run()
        {
            lesCaveOperation.Run();
            lesVarerIBrukOperation.Run();
            startPasientOperation.Run();
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        public void Initialize()
        {
            // The runner calls Initialize once, so every operation's test data must be loaded here
            // before any of their Run calls.
            lesCaveOperation.Initialize();
            lesVarerIBrukOperation.Initialize();
            startPasientOperation.Initialize();
        }
    }
}
