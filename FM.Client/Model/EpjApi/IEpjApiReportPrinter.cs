/*
 * Prints the reports that one EpjPrintRequest describes.
 */
using FM.Common.ClientServerApi.Epj;

namespace FM.Client.Model.EpjApi
{
    public interface IEpjApiReportPrinter
    {
        void PrintReports(EpjPrintRequest printRequest);
    }
}
