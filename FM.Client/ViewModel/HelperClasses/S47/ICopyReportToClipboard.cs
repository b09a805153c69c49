/*
 * Copies a Report to the clipboard and returns a bool for whether it managed to.
 */
using FM.Common;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.DataModel.Reporting;

namespace FM.Client.ViewModel.HelperClasses.S47
{
    public interface ICopyReportToClipboard
    {
        bool Copy(Report report);
    }
}
