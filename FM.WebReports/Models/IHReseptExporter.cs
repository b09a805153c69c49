/*
 * Turns a loaded HReport into CSV text or Excel file bytes for HomeController's export actions.
 */
using FM.Common.Framework.I18N;
using FM.WebReports.Framework.Authorization;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace FM.WebReports.Models
{
    public interface IHReseptExporter
    {
        string ConvertToCsv(HReport reportData, bool excel);
        byte[] ToExcelFile(HReport reportData);
    }
}
