namespace FM.LoadTester.Operations
{
    /// <summary>
    /// One operation step; the use cases call Initialize before Run.
    /// </summary>
    public interface ILesCaveOperation
    {
        void Run();
        void Initialize();
    }
}
