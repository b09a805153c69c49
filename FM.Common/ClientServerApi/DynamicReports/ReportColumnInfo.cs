/*
 * Static layout and ranking tables for report columns. ColumnInfoList holds nine entries, each a
 * set of ReportColumn values that share one printed line. PrintableRowInfo and
 * PrintablePrescriptionRow address these entries by positions 0 to 8. The list and its entries are
 * shared objects, so RowIndices and Labels written for one report stay in place for the next.
 * RankMap gives 59 columns distinct ranks from 1 to 59.
 */
using System.Collections.Generic;

namespace FM.Common.ClientServerApi.DynamicReports
{
    /// <summary>
    /// Order inside each entry matters: SetLabels emits labels in that order, and the entry's
    /// position decides which ColumnN accessor prints it.
    /// </summary>
    public static class ReportColumnInfo
    {
        // This describes how the columns on the same line are printed on the PDF output
        public static List<PrintableAggregateColumnInfo> ColumnInfoList = new List<PrintableAggregateColumnInfo>
        {
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.PatientName, ReportColumn.PatientIdentity}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.AtcCode, ReportColumn.Bruk, ReportColumn.Legemiddelnavn, ReportColumn.Virkestoff}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.Indikasjon, ReportColumn.Bruksomrade, ReportColumn.Dssn}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.Mengde, ReportColumn.Reit, ReportColumn.Refusjon}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.SLVApplication, ReportColumn.SLVReplyDate, ReportColumn.SLVReply}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.InstitutedBy, ReportColumn.InstitutedDate}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.Forskrivningsdato, ReportColumn.LockedPrescription, ReportColumn.Prescriber}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.Byttereservasjon, ReportColumn.BegrunnelseForByttereservasjon}),
            new PrintableAggregateColumnInfo(new List<ReportColumn>{ReportColumn.Draft, ReportColumn.Delivery, ReportColumn.Recalled, ReportColumn.RecallDate, ReportColumn.TreatmentStopDate, ReportColumn.Deleted, ReportColumn.DeleteDate}),
        };

        /// <summary>
        /// Rank order does not follow the printed layout. LockedPrescription is 21 and Prescriber
        /// is 23, though both share entry 6 with Forskrivningsdato at 18. The 29 columns in
        /// ColumnInfoList take ranks 1 to 28 plus TreatmentStopDate at 50, and every other rank
        /// from 29 to 59 belongs to a column with no printed place.
        /// </summary>
        public static Dictionary<ReportColumn, int> RankMap = new Dictionary<ReportColumn, int>
        {
            {ReportColumn.PatientName, 1},
            {ReportColumn.PatientIdentity, 2},
            {ReportColumn.AtcCode, 3},
            {ReportColumn.Bruk, 4},
            {ReportColumn.Legemiddelnavn, 5},
            {ReportColumn.Virkestoff, 6},
            {ReportColumn.Indikasjon, 7},
            {ReportColumn.Bruksomrade, 8},
            {ReportColumn.Dssn, 9},
            {ReportColumn.Mengde, 10},
            {ReportColumn.Reit, 11},
            {ReportColumn.Refusjon, 12},
            {ReportColumn.SLVApplication, 13},
            {ReportColumn.SLVReplyDate, 14},
            {ReportColumn.SLVReply, 15},
            {ReportColumn.InstitutedBy, 16},
            {ReportColumn.InstitutedDate, 17},
            {ReportColumn.Forskrivningsdato, 18},
            {ReportColumn.Byttereservasjon, 19},
            {ReportColumn.BegrunnelseForByttereservasjon, 20},
            {ReportColumn.LockedPrescription, 21},
            {ReportColumn.Draft, 22},
            {ReportColumn.Prescriber, 23},
            {ReportColumn.Delivery, 24},
            {ReportColumn.Recalled, 25},
            {ReportColumn.RecallDate, 26},
            {ReportColumn.Deleted, 27},
            {ReportColumn.DeleteDate, 28},
            {ReportColumn.ReseptGruppe, 29},
            {ReportColumn.M1DocumentCompressed, 30},
            {ReportColumn.M1DocumentUncompressed, 31},
            {ReportColumn.Compression, 32},
            {ReportColumn.PatientId, 33},
            {ReportColumn.PrescriptionId, 34},
            {ReportColumn.InstitutedByType, 35},
            {ReportColumn.DiagnosisV, 36},
            {ReportColumn.DiagnosisS, 37},
            {ReportColumn.AmountInPackagesUnit, 38},
            {ReportColumn.AmountInPackagesValue, 39},
            {ReportColumn.RequestedBy, 40},
            {ReportColumn.RegisteredBy, 41},
            {ReportColumn.ApprovedBy, 42},
            {ReportColumn.CurrentState, 43},
            {ReportColumn.PrescriptionType, 44},
            {ReportColumn.GenDate, 45},
            {ReportColumn.PatientResponsibleHprId, 46},
            {ReportColumn.LibResponsibleHprId, 47},
            {ReportColumn.MedicationId, 48},
            {ReportColumn.IsHeadOfHistoryChain, 49},
            {ReportColumn.TreatmentStopDate, 50},
            {ReportColumn.M8Prescriber, 51},
            {ReportColumn.PrintoutDate, 52},
            {ReportColumn.DeliveryDate, 53},
            {ReportColumn.LocalEntryApprovalDate, 54},
            {ReportColumn.PlannedMedicationReview, 55},
            {ReportColumn.PatientCount, 56},
            {ReportColumn.ExcludeFromMedicationReview, 57},
            {ReportColumn.ReviewDate, 58},
            {ReportColumn.Fastlege, 59}
        };

        public static int GetRank(ReportColumn column)
        {
            // TryGetValue yields 0 on a miss, so the explicit -1 keeps absent columns such as
            // ReportColumn.None apart from real ranks, which start at 1.
            if (!RankMap.TryGetValue(column, out var rank))
            {
                rank = -1;
            }

            return rank;
        }
    }
}
