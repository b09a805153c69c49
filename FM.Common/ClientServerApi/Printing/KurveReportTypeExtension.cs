/*
 * Maps each KurveReportType variant to its broader ReportType category, so callers can branch on
 * Normal, Behov or VaeskeBehandling without listing every variant.
 */
using System;

namespace FM.Common.ClientServerApi.Printing
{
    public static class KurveReportTypeExtension
    {
        /// <summary>
        /// Example: BehovGalvivan returns ReportType.Behov. Unknown returns null rather than a
        /// category. Any value not listed, such as an integer cast to the enum or a newly added
        /// member, throws ArgumentOutOfRangeException, so each new enum member needs a case here.
        /// </summary>
        public static ReportType? ToReportCategory(this KurveReportType reportType)
        {
            switch (reportType)
            {
                case KurveReportType.NormalSyneno:
                case KurveReportType.NormalQuarinix:
                case KurveReportType.NormalGalvivan:
                case KurveReportType.NormalSolvivan:
                case KurveReportType.NormalSyraDex:
                case KurveReportType.NormalDraleTia:
                case KurveReportType.NormalGarreRio:
                    return ReportType.Normal;
                case KurveReportType.BehovSyneno:
                case KurveReportType.BehovQuarinix:
                case KurveReportType.BehovGalvivan:
                case KurveReportType.BehovSolvivan:
                case KurveReportType.BehovSyraDex:
                case KurveReportType.BehovDraleTia:
                case KurveReportType.BehovGarreRio:
                    return ReportType.Behov;

                case KurveReportType.VaeskeBehandlingDraleTia:
                case KurveReportType.VaeskeBehandlingSyraDex:
                    return ReportType.VaeskeBehandling;
                case KurveReportType.Unknown:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(reportType), reportType, null);
            }
        }
    }
}
