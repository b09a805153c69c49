/*
 * Turns report rows into printable objects for PDF output. PrintableRowInfo derives grouping flags
 * from a ReportInfo and writes RowIndices onto the shared static ReportColumnInfo.ColumnInfoList
 * entries. SetLabels and GetPrintableColumns then read that same list. GetPrintableColumns maps a
 * Row to a PrintablePrescriptionRow whose nine Column properties follow the list positions.
 * Because the column info is static, building a new PrintableRowInfo changes the indices seen by
 * every existing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Reporting;

namespace FM.Common.ClientServerApi.DynamicReports
{
    public class PrintableRowInfo
    {
        public PrintableRowInfo(ReportInfo report)
        {
            // Grouping is active unless the text is empty, whitespace, or ReportColumn.None as
            // text. With grouping active and ShowIndividualResept false, the result is
            // ShowPrescriptionLines false, IsGrouped false and OnlyGroups true. With
            // ShowIndividualResept true, ShowPrescriptionLines and IsGrouped are both true. With
            // no grouping, only ShowPrescriptionLines is true.
            var isGrouped = !string.IsNullOrWhiteSpace(report.Report.Grouping) 
                && report.Report.Grouping != ReportColumn.None.ToString();
            
            ShowPrescriptionLines = !isGrouped || report.Report.ShowIndividualResept; 
            IsGrouped = isGrouped && report.Report.ShowIndividualResept;
            OnlyGroups = isGrouped && !ShowPrescriptionLines;

            // Writes into the shared entries themselves, so this must run before SetLabels or any
            // IsVisible check. An entry whose RowIndices ends up null or empty counts as not
            // visible.
            foreach (var info in ReportColumnInfo.ColumnInfoList)
            {
                info.RowIndices = report.ColumnIndices(info.ReportColumns);
            }
        }

        public bool IsGrouped { get; }

        public bool OnlyGroups { get; }

        public bool ShowPrescriptionLines { get; }

        /// <summary>
        /// Nine fixed accessors match the nine ColumnInfoList entries by position, so an added
        /// entry has no accessor here or on PrintablePrescriptionRow.
        /// </summary>
        public PrintableAggregateColumnInfo ColumnZero => ReportColumnInfo.ColumnInfoList[0];
        public PrintableAggregateColumnInfo ColumnOne => ReportColumnInfo.ColumnInfoList[1];
        public PrintableAggregateColumnInfo ColumnTwo => ReportColumnInfo.ColumnInfoList[2];
        public PrintableAggregateColumnInfo ColumnThree => ReportColumnInfo.ColumnInfoList[3];
        public PrintableAggregateColumnInfo ColumnFour => ReportColumnInfo.ColumnInfoList[4];
        public PrintableAggregateColumnInfo ColumnFive => ReportColumnInfo.ColumnInfoList[5];
        public PrintableAggregateColumnInfo ColumnSix => ReportColumnInfo.ColumnInfoList[6];
        public PrintableAggregateColumnInfo ColumnSeven => ReportColumnInfo.ColumnInfoList[7];
        public PrintableAggregateColumnInfo ColumnEight => ReportColumnInfo.ColumnInfoList[8];

        /// <summary>
        /// A null row gives a row with no columns, and its accessors then return empty columns.
        /// Otherwise the row holds one column per ColumnInfoList entry, in list order, so position
        /// i matches the i-th accessor.
        /// </summary>
        public PrintablePrescriptionRow GetPrintableColumns(Row row)
        {
            var printableColumns = new List<PrintableAggregateColumn>();

            if (row != null)
            {
                foreach (var info in ReportColumnInfo.ColumnInfoList)
                {
                    printableColumns.Add(new PrintableAggregateColumn(row.ColumnValues(info)));
                }
            }

            return new PrintablePrescriptionRow(printableColumns);
        }

        /// <summary>
        /// Only visible entries are relabelled. Hidden entries keep whatever Labels they already
        /// had, which, since the list is static, may come from an earlier report.
        /// </summary>
        public void SetLabels(Dictionary<ReportColumn, string> reportColumnToLabel)
        {
            foreach (var column in ReportColumnInfo.ColumnInfoList)
            {
                column.SetLabels(reportColumnToLabel);
            }
        }
    }

    // This describes how the columns on the same line are printed on the PDF output
    public class PrintableAggregateColumnInfo
    {
        public PrintableAggregateColumnInfo(List<ReportColumn> reportColumns)
        {
            ReportColumns = reportColumns;
        }

        public List<ReportColumn> ReportColumns { get; }

        public bool IsVisible => RowIndices != null && RowIndices.Count > 0;

        public List<string> Labels { get; private set; }

        // List of indices that indicates which columns should be aggregated
        public List<int> RowIndices { get; set; }

        /// <summary>
        /// Labels follow ReportColumns order and skip columns the mapping lacks. For example,
        /// {PatientName, PatientIdentity} with a mapping that holds only PatientIdentity gives a
        /// single label.
        /// </summary>
        public void SetLabels(Dictionary<ReportColumn, string> mapping)
        {
            if (IsVisible)
            {
                Labels = new List<string>();

                // The ReportColumns should be in the correct order according to what we declared in ColumnInfoList
                foreach (var reportColumn in ReportColumns)
                {
                    if (mapping.ContainsKey(reportColumn))
                    {
                        Labels.Add(mapping[reportColumn]);
                    }
                }
            }
        }

        // At the moment we don't support printing columns which does not match the row indices and config lists
        public bool IsPrintable
        {
            get
            {
                // Needs one row index per configured report column, and, once labels exist, one
                // label per column as well. For example, three ReportColumns with RowIndices [4,
                // 7] fails, so a partly selected printed line is not printable.
                var isValid = RowIndices != null && ReportColumns != null &&
                              RowIndices.Count == ReportColumns.Count;

                if (isValid && Labels != null)
                {
                    isValid &= Labels.Count == ReportColumns.Count;
                }

                return isValid;
            }
        }
    }

    public class PrintableRow
    {
        /// <summary>
        /// IsPrescription is fixed at construction: header-only and prescription rows pass true,
        /// delivery rows pass false.
        /// </summary>
        public PrintableRow(bool isPrescription)
        {
            IsPrescription = isPrescription;
        }

        public bool IsFirstInGroup { get; set; }

        public string GroupDescription { get; set; }

        public int? NumberOfDrugs { get; set; }

        public string LastMedicationReview { get; set; }

        public string Fastlege { get; set; }

        public string NextMedicationReview { get; set; }

        public bool IsPrescription { get; }

        public bool IsDelivery => !IsPrescription;

        public bool IsLastInGroup { get; set; }

        public void SetGroupHeaderInfo(Group group, ReportParameters parameters)
        {
            // The heading is always copied. The drug count, Fastlege and review dates are filled
            // only when grouping by PatientIdentity. A missing count becomes 0, and dates use the
            // current culture's short date format. A null parameters.GroupBy throws here.
            GroupDescription = group.Heading;
            if (parameters.GroupBy.Column == ReportColumn.PatientIdentity)
            {
                NumberOfDrugs = group.NumberOfDrugs.GetValueOrDefault(0);
                Fastlege = group.Fastlege;
                if (group.LastMedicationReview != null)
                {
                    LastMedicationReview = ((DateTime) group.LastMedicationReview).ToShortDateString();
                }

                if (group.NextMedicationReview != null)
                {
                    NextMedicationReview = ((DateTime) group.NextMedicationReview).ToShortDateString();
                }
            }
        }
    }

    public class PrintableGroupHeaderOnlyRow : PrintableRow
    {
        public PrintableGroupHeaderOnlyRow(Group group, ReportParameters parameters) : base(true)
        {
            SetGroupHeaderInfo(group, parameters);
        }
    }

    public class PrintablePrescriptionRow : PrintableRow
    {
        private readonly List<PrintableAggregateColumn> columns;

        public PrintablePrescriptionRow(List<PrintableAggregateColumn> printableColumns) : base(true)
        {
            columns = printableColumns;
        }

        public PrintableAggregateColumn ColumnZero => GetColumnByIdx(0);

        public PrintableAggregateColumn ColumnOne => GetColumnByIdx(1);

        public PrintableAggregateColumn ColumnTwo => GetColumnByIdx(2);

        public PrintableAggregateColumn ColumnThree => GetColumnByIdx(3);

        public PrintableAggregateColumn ColumnFour => GetColumnByIdx(4);

        public PrintableAggregateColumn ColumnFive => GetColumnByIdx(5);

        public PrintableAggregateColumn ColumnSix => GetColumnByIdx(6);

        public PrintableAggregateColumn ColumnSeven => GetColumnByIdx(7);

        public PrintableAggregateColumn ColumnEight => GetColumnByIdx(8);

        private PrintableAggregateColumn GetColumnByIdx(int idx)
        {
            // An out-of-range index or a null list gives a new empty column whose ColumnValue is
            // an empty string, so every accessor can be read without checks.
            if (columns != null && columns.Count > idx)
            {
                return columns[idx];
            }

            return new PrintableAggregateColumn(new List<string>());
        }
    }

    public class PrintableAggregateColumn
    {
        public PrintableAggregateColumn(string value)
        {
            ColumnValue = value;
            ColumnValues = new List<string> {value};
        }

        public PrintableAggregateColumn(List<string> values)
        {
            ColumnValues = values;
            // Joins with a comma and no space, so ["A", "B"] gives "A,B". The public setters let
            // ColumnValue and ColumnValues drift apart later.
            ColumnValue = string.Join(",", values);
        }

        public string ColumnValue { get; set; }
        
        public List<string> ColumnValues { get; set; }
    }

    public class PrintableDeliveryRow : PrintableRow
    {
        public PrintableDeliveryRow(Delivery delivery, bool showLabels) : base(false)
        {
            Dato = delivery.Dato;
            NavnFormStyrke = delivery.NavnFormStyrke;
            Utlevert = delivery.Utlevert;
            // Both flags take the same value, so a delivery row that shows labels is also marked
            // first in its group.
            ShowLabels = IsFirstInGroup = showLabels;
        }

        public DateTime Dato { get; }

        public string NavnFormStyrke { get; set; }

        public string Utlevert { get; }

        public bool ShowLabels { get; }
    }
}
