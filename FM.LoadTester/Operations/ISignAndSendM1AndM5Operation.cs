namespace FM.LoadTester.Operations
{
    public interface ISignAndSendM1AndM5Operation
    {
        /// <summary>
        /// count is the number of prescriptions renewed in the same run.
        /// </summary>
        void Run(bool sendM5, int count);
        void Initialize();
    }
}
