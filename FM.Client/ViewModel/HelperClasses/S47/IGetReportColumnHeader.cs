/*
 * Maps a column string to the header text for that report column.
 */
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S47
{
    public interface IGetReportColumnHeader
    {
        string GetColumnHeader(string columnString);
    }
}
