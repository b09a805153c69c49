namespace FM.LoadTester.Operations
{
    /// <summary>
    /// One operation step; the use cases call Initialize before Run.
    /// </summary>
    public interface IRenewPrescriptionWithChangeOperation
    {
        void Run();
        void Initialize();
    }
}
