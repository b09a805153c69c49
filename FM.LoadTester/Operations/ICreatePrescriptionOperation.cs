namespace FM.LoadTester.Operations
{
    /// <summary>
    /// One operation step; the use cases call Initialize before Run.
    /// </summary>
    internal interface ICreatePrescriptionOperation
    {
        void Run();
        void Initialize();
    }
}
