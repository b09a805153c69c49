/*
 * Copies a report to the clipboard as tab-separated text that a spreadsheet can take in. The first
 * line holds a localized header for each report column, and each row of each group follows on its
 * own line. ColumnHeaderProvider turns a column's identifier string into its localized header
 * text, or null when it cannot. The injected clearing service is called before the new text is
 * set.
 */
using VALMEBEX.Client.Framework;
using FM.Common.DataModel.Reporting;
using System.Text;
using System.Windows;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using FM.Common.Framework.I18N;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S47;
using FM.Common.ClientServerApi.DynamicReports;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.ViewModel.HelperClasses.S47
{
    public class CopyReportToClipboard : ICopyReportToClipboard
    {
        private readonly IClearTheClipboard clearTheClipboard;
        private readonly IGetReportColumnHeader columnHeaderProvider;

        public CopyReportToClipboard(IClearTheClipboard clearTheClipboard, IGetReportColumnHeader columnHeaderProvider)
        {
            this.clearTheClipboard = clearTheClipboard;
            this.columnHeaderProvider = columnHeaderProvider;
        }

        /// <summary>
        /// Returns true only when the report, its Data and its Groups are all non-null. Otherwise
        /// nothing is changed and false is returned.
        /// </summary>
        public bool Copy(Report report)
        {
            var copiedToClipboard = false;

            if (report != null && report.Data != null && report.Data.Groups != null)
            {
                // The clipboard is cleared only after the null checks pass, so a report that is
                // not copied leaves the old contents in place.
                clearTheClipboard.Clear();
                var stringData = new StringBuilder();

                foreach (var column in report.Columns)
                    stringData.AppendFormat("{0}\t", columnHeaderProvider.GetColumnHeader(column.TypedValue));

                stringData.Append("\n");

                foreach (var group in report.Data.Groups)
                {
                    // Groups without rows add nothing; a row whose Columns is null still adds an
                    // empty line, so the row count is kept.
                    if (group.Rows != null)
                    {
                        foreach (var row in group.Rows)
                        {
                            if (row.Columns != null)
                            {
                                foreach (var column in row.Columns)
                                    stringData.AppendFormat("{0}\t", column.TypedValue);
                            }
                            stringData.Append("\n");
                        }
                    }

                }

                Clipboard.SetText(stringData.ToString());
                copiedToClipboard = true;
            }

            return copiedToClipboard;
        }
    }

    public class ColumnHeaderProvider : IGetReportColumnHeader
    {
        private readonly I18NProperties i18n = I18NProperties.Instance;

        /// <summary>
        /// Parses the string with ReportColumn.TryParse and compares the result against each known
        /// column in turn. A failed parse, or a column that matches no branch, returns null.
        /// </summary>
        public string GetColumnHeader(string columnString)
        {
            string columnHeader = null;

            ReportColumn column;

            if (ReportColumn.TryParse(columnString, out column))
            {
                if (column == ReportColumn.AtcCode)
                    columnHeader = i18n.S41ColumnAtcCode;
                else if (column == ReportColumn.ChangeReservationReason)
                    columnHeader = i18n.S41ColumnBegrunnelseForByttereservasjon;
                else if (column == ReportColumn.Dosage)
                    columnHeader = i18n.S41ColumnBruk;
                else if (column == ReportColumn.IndicationArea)
                    columnHeader = i18n.S41ColumnBruksomrade;
                else if (column == ReportColumn.ChangeReservation)
                    columnHeader = i18n.S41ColumnByttereservasjon;
                else if (column == ReportColumn.Deleted)
                    columnHeader = i18n.S41ColumnDeleted;
                else if (column == ReportColumn.DeleteDate)
                    columnHeader = i18n.S41ColumnDeleteDate;
                else if (column == ReportColumn.Dispense)
                    columnHeader = i18n.S41ColumnDelivery;
                else if (column == ReportColumn.UnfinishedPrescription)
                    columnHeader = i18n.S41ColumnDraft;
                else if (column == ReportColumn.Dssn)
                    columnHeader = i18n.S41ColumnDssn;
                else if (column == ReportColumn.CreationDate)
                    columnHeader = i18n.S41ColumnForskrivningsDato;
                else if (column == ReportColumn.Indication)
                    columnHeader = i18n.S41ColumnIndikasjon;
                else if (column == ReportColumn.Establisher)
                    columnHeader = i18n.S41ColumnInstituertAv;
                else if (column == ReportColumn.EstablishingDate)
                    columnHeader = i18n.S41ColumnInstitueringsDato;
                else if (column == ReportColumn.TradeName)
                    columnHeader = i18n.S41ColumnLegemiddelNavn;
                else if (column == ReportColumn.ClosedPrescription)
                    columnHeader = i18n.S41ColumnLockedPrescription;
                else if (column == ReportColumn.AmountEachTime)
                    columnHeader = i18n.S41ColumnMengde;
                else if (column == ReportColumn.PatientId)
                    columnHeader = i18n.S41ColumnPatientId;
                else if (column == ReportColumn.Patient)
                    columnHeader = i18n.S41ColumnPatientName;
                else if (column == ReportColumn.Prescriber)
                    columnHeader = i18n.S41ColumnPrescriber;
                else if (column == ReportColumn.RecalledDate)
                    columnHeader = i18n.S41ColumnRecalledDate;
                else if (column == ReportColumn.Recalled)
                    columnHeader = i18n.S41ColumnRecalled;
                else if (column == ReportColumn.Refund)
                    columnHeader = i18n.S41ColumnRefusjon;
                else if (column == ReportColumn.ReoccurringPrescription)
                    columnHeader = i18n.S41ColumnReit;
                else if (column == ReportColumn.SlvApplication)
                    columnHeader = i18n.S41ColumnSLVApplication;
                else if (column == ReportColumn.SlvComment)
                    columnHeader = i18n.S41ColumnSLVReply;
                else if (column == ReportColumn.SlvReplyDate)
                    columnHeader = i18n.S41ColumnSLVReplyDate;
                else if (column == ReportColumn.ApplicationForm)
                    columnHeader = i18n.S41ColumnVirkestoff;
                else if (column == ReportColumn.Prescriptiongroup)
                    columnHeader = i18n.S41ColumnReseptGruppe;
            }

            return columnHeader;
        }
    }
}
