/*
 * Loading states for data display; numbering starts at 1, so the default value 0 matches no named
 * state.
 */
namespace FM.DataExporter.Components
{
    public enum DataProgressState
    {
        Ok = 1,
        OkNoData = 2,
        Loading = 3,
        LoadingFailed = 4,
        OkNoDataDueToFiltering = 5
    }
}
