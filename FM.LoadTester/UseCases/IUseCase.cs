namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// A named scenario; Initialize is called once before the repeated Run calls.
    /// </summary>
    internal interface IUseCase
    {
        void Run();
        string UsecaseName { get; }
        void Initialize();
    }
}
