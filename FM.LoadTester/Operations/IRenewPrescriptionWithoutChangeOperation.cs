namespace FM.LoadTester.Operations
{
    public interface IRenewPrescriptionWithoutChangeOperation
    {
        /// <summary>
        /// reloadVib is true only for the final renewal in a use case run.
        /// </summary>
        void Run(bool reloadVib);
        void Initialize();
    }
}
