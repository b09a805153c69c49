namespace FM.FhirDataExporter.Components
{
    /// <summary>
    /// Specifies the current state of the data being loaded or modified.
    /// </summary>
    public enum DataProgressState
    {
        /// <summary>
        /// Data has been successfully loaded.
        /// </summary>
        Ok = 1,

        /// <summary>
        /// No data was found when loading or refreshing the grid.
        /// </summary>
        OkNoData,

        /// <summary>
        /// Currently loading/refreshing grid.
        /// </summary>
        Loading,

        /// <summary>
        /// Loading of data failed.
        /// </summary>
        LoadingFailed,

        /// <summary>
        /// No data was found when loading or refreshing the grid due to filtering.
        /// </summary>
        OkNoDataDueToFiltering
    }
}
