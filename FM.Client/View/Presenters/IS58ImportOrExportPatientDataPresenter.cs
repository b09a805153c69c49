namespace FM.Client.View.Presenters
{
    /// <summary>
    /// File-based patient data transfer; both methods ask the user for the file path.
    /// </summary>
    public interface IS58ImportOrExportPatientDataPresenter
    {
        /// <summary>
        /// Import patient data. The user is asked to specify a file to import from.
        /// </summary>
        void Import();

        /// <summary>
        /// Export patient data. The user is asked to specify a file to export to.
        /// </summary>
        void Export();
    }
}
