/*
 * Exposes the medicine search operation as the use case named SearchMedicine, passing Initialize
 * and Run straight through to it.
 */
using FM.LoadTester.Operations;

namespace FM.LoadTester.UseCases
{
    class UseCaseSearchMedicine : IUseCase
    {
        /// <summary>
        /// Returned by UsecaseName; it matches the key this class is registered under.
        /// </summary>
        public const string Name = "SearchMedicine";

        private readonly IMedicineSearchOperation medicineSearchOperation;

        public UseCaseSearchMedicine(
            IMedicineSearchOperation medicineSearchOperation)
        {
            this.medicineSearchOperation = medicineSearchOperation;
        }

        public void Run()
        {
            medicineSearchOperation.Run();
        }

        public string UsecaseName { get { return Name; } }

        public void Initialize() 
        {
            medicineSearchOperation.Initialize();
        }
    }
}
