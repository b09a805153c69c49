namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Contract for fetching changed multidose patients.
    /// </summary>
    public interface IFetchChangedMultidosePatientInfo
    {
        /// <summary>
        /// Check if multidose patients needs to be fetched
        /// </summary>
        void FetchChangedPatientsIfNeeded();
    }
}
