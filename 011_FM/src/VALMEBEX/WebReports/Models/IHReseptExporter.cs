using VALMEBEX.Common.Framework.I18N;
using VALMEBEX.WebReports.Framework.Authorization;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace VALMEBEX.WebReports.Models
{
    public interface IHReseptExporter
    {
        string ConvertToCsv(HReport reportData, bool excel);
        byte[] ToExcelFile(HReport reportData);
    }
}
