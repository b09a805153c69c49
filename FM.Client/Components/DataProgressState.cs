/*
 * Data load states numbered from 1, so the default value 0 names no member.
 */
namespace FM.Client.Components
{
    public enum DataProgressState
    {
        Ok = 1,
        OkNoData,
        Loading,
        LoadingFailed,
        OkNoDataDueToFiltering
    }
}
