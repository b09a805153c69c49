/*
 * Exports an HReport as CSV text or as an Excel workbook with the same columns. Both walk the
 * wards in name order, then each ward's sorted prescriptions. Each prescription gets one row
 * marked "F", followed by one row marked "U" per delivery. GetHeader supplies the twelve
 * translated column titles, and WriteCsvLine and WriteExcelLine must keep that column order. The
 * Excel path also styles the header row and shades alternate data rows.
 */
using System.Text;
using FM.Common.Framework.I18N;
using FM.WebReports.Models;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace FM.WebReports
{
    public class HReseptExporter : IHReseptExporter
    {
        /// <summary>
        /// The excel flag only switches the separator from comma to semicolon; quoting is the same
        /// either way.
        /// </summary>
        public string ConvertToCsv(HReport reportData, bool excel)
        {
            var sb = new StringBuilder();

            WriteCsvHeader(sb, excel);

            foreach (var ward in reportData.OrderedWards)
            {
                foreach (var prescription in ward.OrderedPrescriptions)
                {
                    // A null delivery produces the prescription's own "F" row; the loop below adds
                    // its deliveries as "U" rows.
                    WriteCsvLine(sb, ward, prescription, null, excel);
                    foreach (var delivery in prescription.Deliveries)
                    {
                        WriteCsvLine(sb, ward, prescription, delivery, excel);
                    }
                }
            }

            return sb.ToString();
        }

        public byte[] ToExcelFile(HReport reportData)
        {
            using (var package = new ExcelPackage())
            {
                // Never changes from 1, so the styled range below is always the header row.
                var lineCount = 1;
                var institutionWorkSheet = package.Workbook.Worksheets.Add(reportData.InstitutionName);

                var row = 1;
                // Receives the last column index from WriteExcelLine, which is 12, to bound the
                // shaded range; it stays 0 until a prescription row is written.
                var lastLineCount = 0;
                var header = GetHeader();
                for (var i = 1; i <= header.Length; i++)
                {
                    // Worksheet cells are 1-based while the array is 0-based, hence header[i - 1].
                    institutionWorkSheet.SetValue(row, i, header[i - 1]);
                }
                row++;

                foreach (var ward in reportData.OrderedWards)
                {
                    foreach (var prescription in ward.OrderedPrescriptions)
                    {
                        lastLineCount = WriteExcelLine(institutionWorkSheet, ward, prescription, null, row);
                        row++;
                        foreach (var delivery in prescription.Deliveries)
                        {
                            WriteExcelLine(institutionWorkSheet, ward, prescription, delivery, row);
                            row++;
                        }
                    }

                    // Runs once per ward but always targets row 1, the header across all twelve
                    // columns, adding bold white text on blue and an autofilter.
                    using (var range = institutionWorkSheet.Cells[lineCount, 1, lineCount, header.Length])
                    {
                        range.Style.Font.Bold = true;
                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.DodgerBlue);
                        range.Style.Font.Color.SetColor(System.Drawing.Color.White);
                        range.AutoFilter = true;
                    }

                    var firstLineAfterHeader = lineCount + 1;
                    // Spans row 2 through row, which by now is one past the last written row, and
                    // columns 1 to lastLineCount.
                    var oddEvenWardRange = institutionWorkSheet.Cells[firstLineAfterHeader, 1, row, lastLineCount];
                    var conditionalStyle = oddEvenWardRange.ConditionalFormatting.AddExpression();
                    // MOD(ROW(),2) is 1, and so true, on odd rows, so rows 3, 5, 7 and so on get
                    // the light blue fill while even rows stay plain.
                    conditionalStyle.Formula = "MOD(ROW(),2)";
                    conditionalStyle.Style.Fill.PatternType = ExcelFillStyle.Solid;
                    conditionalStyle.Style.Fill.BackgroundColor.Color = System.Drawing.Color.LightSkyBlue;

                    // Refits all columns after each ward, so the last call sets the final widths.
                    institutionWorkSheet.Cells.AutoFitColumns();
                }

                return package.GetAsByteArray();
            }
        }

        static int WriteExcelLine(ExcelWorksheet worksheet, HReportWard ward, HReportPrescription prescription, HReportDelivery delivery, int rowIndex)
        {
            // Column counter, post-incremented after each write; the final write does not
            // increment it, so the method returns the last column used, 12.
            var lineCount = 1;
            var isDelivery = delivery != null;
            worksheet.SetValue(rowIndex, lineCount++, ward.WardName);
            worksheet.SetValue(rowIndex, lineCount++, prescription.PatientName);
            worksheet.SetValue(rowIndex, lineCount++, prescription.PatientId);
            // Delivery rows show the delivery's own medication name instead of the prescription's.
            worksheet.SetValue(rowIndex, lineCount++, isDelivery ? delivery.MedicationName : prescription.MedicationName);
            worksheet.SetValue(rowIndex, lineCount++, prescription.Refusjonshjemmel);
            worksheet.SetValue(rowIndex, lineCount++, prescription.Date);
            worksheet.SetValue(rowIndex, lineCount++, prescription.CountyId);
            worksheet.SetValue(rowIndex, lineCount++, prescription.PrescribedBy);
            // Delivery-only columns are written as empty strings on prescription rows.
            worksheet.SetValue(rowIndex, lineCount++, isDelivery ? delivery.DeliveryDate : string.Empty);
            worksheet.SetValue(rowIndex, lineCount++, isDelivery ? delivery.DeliveredAmount : string.Empty);
            worksheet.SetValue(rowIndex, lineCount++, prescription.Id);
            worksheet.SetValue(rowIndex, lineCount, isDelivery ? "U" : "F");
            return lineCount;
        }

        static void WriteCsvLine(StringBuilder sb, HReportWard ward, HReportPrescription prescription, HReportDelivery delivery, bool excel)
        {
            var isDelivery = delivery != null;

            // Free-text fields pass through CsvFormatString. Refusjonshjemmel, Date, CountyId,
            // DeliveryDate and Id are written unquoted. DeliveredAmount is quoted only on delivery
            // rows and is empty on prescription rows.
            sb.AppendLine(string.Join(excel ? ";" : ",",
                CsvFormatString(ward.WardName),
                CsvFormatString(prescription.PatientName),
                CsvFormatString(prescription.PatientId),
                CsvFormatString(isDelivery ? delivery.MedicationName : prescription.MedicationName),
                prescription.Refusjonshjemmel,
                prescription.Date,
                prescription.CountyId,
                CsvFormatString(prescription.PrescribedBy),
                isDelivery ? delivery.DeliveryDate : "",
                isDelivery ? CsvFormatString(delivery.DeliveredAmount) : "",
                prescription.Id,
                isDelivery ? "U" : "F"
                ));
             
        }

        static void WriteCsvHeader(StringBuilder sb, bool excel)
        {
            sb.AppendLine(string.Join(excel ? ";" : ",", GetHeader()));
        }

        static string[] GetHeader()
        {
            // This order defines the column order that both writers follow.
            return new[]
            {
                I18NProperties.Instance.WebReportsSelectedWardName,
                I18NProperties.Instance.WebReportsPatientName,
                I18NProperties.Instance.WebReportsPatientId,
                I18NProperties.Instance.WebReportsMedicationName,
                I18NProperties.Instance.WebReportsRefusjonshjemmel,
                I18NProperties.Instance.WebReportsDate,
                I18NProperties.Instance.WebReportsCountyId,
                I18NProperties.Instance.WebReportsPrescribedBy,
                I18NProperties.Instance.WebReportsDeliveryDate,
                I18NProperties.Instance.WebReportsDeliveredAmount,
                I18NProperties.Instance.WebReportsPrescriptionId,
                I18NProperties.Instance.WebReportsRowType
            };
        }
        static string CsvFormatString(string s)
        {
            // Wraps the value in quotes and doubles any inner quotes, so a"b becomes "a""b".
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}
