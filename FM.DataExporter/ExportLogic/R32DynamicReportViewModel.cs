/*
 * Holds the bindable state for one printed dynamic report. Setting Report is the entry point: it
 * applies the column labels, derives visibility and width for nine fixed columns, stores the
 * report as the only element of Items, and fills the header strings. Report, RowInfo and the
 * ColumnNLabels getters all read back through Items[0], so they only give data after Report has
 * been set. Document is not computed here. ReportsPrintoutExport.BindViewAndModel assigns it from
 * the view's ReportContainer, and its DocumentPaginator is what gets written to file.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.DataExporter.ExportLogic
{
    public class R32DynamicReportViewModel: ViewModelBase, IReportViewModel
    {
        /// <summary>
        /// Backing fields for the bindable properties. Each setter passes the new value and the
        /// property's name to the base class SetProperty.
        /// </summary>
        private IDocumentPaginatorSource document;
        private ObservableCollection<object> items;
        private string generatedbyat;
        private string patientcountstring;
        private string extraheaderinfo;
        private string freetextprintreason;
        private string reportdates;
        private GridLength column0width;
        private GridLength column1width;
        private GridLength column2width;
        private GridLength column3width;
        private GridLength column4width;
        private GridLength column5width;
        private GridLength column6width;
        private GridLength column7width;
        private GridLength column8width;
        private Visibility column0visibility;
        private Visibility column1visibility;
        private Visibility column2visibility;
        private Visibility column3visibility;
        private Visibility column4visibility;
        private Visibility column5visibility;
        private Visibility column6visibility;
        private Visibility column7visibility;
        private Visibility column8visibility;
        private Visibility onlygroupsvisibility;
        private Visibility groupsvisibility;
        private Visibility rowvisibility;
        private Visibility extragroupheadervisibility;

        /// <summary>
        /// Assigned from the view's ReportContainer when view and model are bound, and reassigned
        /// whenever that container raises OnDocumentChange; the export reads its DocumentPaginator
        /// to render the XPS.
        /// </summary>
        public IDocumentPaginatorSource Document
        {
            get
            {
                return this.document;
            }
            set
            {
                this.SetProperty(ref this.document, value, "Document");
            }
        }

        /// <summary>
        /// Holds the current ReportInfo as its single element; the Report getter depends on the
        /// report being at index 0.
        /// </summary>
        public ObservableCollection<object> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                this.SetProperty(ref this.items, value, "Items");
            }
        }

        /// <summary>
        /// Header text naming the printing user's title and name, built in the Report setter.
        /// </summary>
        public string GeneratedByAt
        {
            get
            {
                return this.generatedbyat;
            }
            set
            {
                this.SetProperty(ref this.generatedbyat, value, "GeneratedByAt");
            }
        }

        /// <summary>
        /// Empty string when the report's ShowPatientCounter is off, otherwise a sentence with
        /// Report.Report.PatientCount.
        /// </summary>
        public string PatientCountString
        {
            get
            {
                return this.patientcountstring;
            }
            set
            {
                this.SetProperty(ref this.patientcountstring, value, "PatientCountString");
            }
        }

        public string ExtraHeaderInfo
        {
            get
            {
                return this.extraheaderinfo;
            }
            set
            {
                this.SetProperty(ref this.extraheaderinfo, value, "ExtraHeaderInfo");
            }
        }

        public string FreeTextPrintReason
        {
            get
            {
                return this.freetextprintreason;
            }
            set
            {
                this.SetProperty(ref this.freetextprintreason, value, "FreeTextPrintReason");
            }
        }

        public string ReportDates
        {
            get
            {
                return this.reportdates;
            }
            set
            {
                this.SetProperty(ref this.reportdates, value, "ReportDates");
            }
        }

        /// <summary>
        /// Star-sized for visible columns and Auto for collapsed ones; recomputed from the
        /// ColumnNVisibility values in SetColumnWidth.
        /// </summary>
        public GridLength Column0Width
        {
            get
            {
                return this.column0width;
            }
            set
            {
                this.SetProperty(ref this.column0width, value, "Column0Width");
            }
        }

        public GridLength Column1Width
        {
            get
            {
                return this.column1width;
            }
            set
            {
                this.SetProperty(ref this.column1width, value, "Column1Width");
            }
        }

        public GridLength Column2Width
        {
            get
            {
                return this.column2width;
            }
            set
            {
                this.SetProperty(ref this.column2width, value, "Column2Width");
            }
        }

        public GridLength Column3Width
        {
            get
            {
                return this.column3width;
            }
            set
            {
                this.SetProperty(ref this.column3width, value, "Column3Width");
            }
        }

        public GridLength Column4Width
        {
            get
            {
                return this.column4width;
            }
            set
            {
                this.SetProperty(ref this.column4width, value, "Column4Width");
            }
        }

        public GridLength Column5Width
        {
            get
            {
                return this.column5width;
            }
            set
            {
                this.SetProperty(ref this.column5width, value, "Column5Width");
            }
        }

        public GridLength Column6Width
        {
            get
            {
                return this.column6width;
            }
            set
            {
                this.SetProperty(ref this.column6width, value, "Column6Width");
            }
        }

        public GridLength Column7Width
        {
            get
            {
                return this.column7width;
            }
            set
            {
                this.SetProperty(ref this.column7width, value, "Column7Width");
            }
        }

        public GridLength Column8Width
        {
            get
            {
                return this.column8width;
            }
            set
            {
                this.SetProperty(ref this.column8width, value, "Column8Width");
            }
        }

        /// <summary>
        /// Visible or Collapsed according to the matching column's IsVisible flag in the row info;
        /// set only from SetVisibilities.
        /// </summary>
        public Visibility Column0Visibility
        {
            get
            {
                return this.column0visibility;
            }
            set
            {
                this.SetProperty(ref this.column0visibility, value, "Column0Visibility");
            }
        }

        public Visibility Column1Visibility
        {
            get
            {
                return this.column1visibility;
            }
            set
            {
                this.SetProperty(ref this.column1visibility, value, "Column1Visibility");
            }
        }
        public Visibility Column2Visibility
        {
            get
            {
                return this.column2visibility;
            }
            set
            {
                this.SetProperty(ref this.column2visibility, value, "Column2Visibility");
            }
        }
        public Visibility Column3Visibility
        {
            get
            {
                return this.column3visibility;
            }
            set
            {
                this.SetProperty(ref this.column3visibility, value, "Column3Visibility");
            }
        }
        public Visibility Column4Visibility
        {
            get
            {
                return this.column4visibility;
            }
            set
            {
                this.SetProperty(ref this.column4visibility, value, "Column4Visibility");
            }
        }
        public Visibility Column5Visibility
        {
            get
            {
                return this.column5visibility;
            }
            set
            {
                this.SetProperty(ref this.column5visibility, value, "Column5Visibility");
            }
        }
        public Visibility Column6Visibility
        {
            get
            {
                return this.column6visibility;
            }
            set
            {
                this.SetProperty(ref this.column6visibility, value, "Column6Visibility");
            }
        }
        public Visibility Column7Visibility
        {
            get
            {
                return this.column7visibility;
            }
            set
            {
                this.SetProperty(ref this.column7visibility, value, "Column7Visibility");
            }
        }
        public Visibility Column8Visibility
        {
            get
            {
                return this.column8visibility;
            }
            set
            {
                this.SetProperty(ref this.column8visibility, value, "Column8Visibility");
            }
        }
        /// <summary>
        /// This and the next two flags come from OnlyGroups, IsGrouped and ShowPrescriptionLines of
        /// the row info.
        /// </summary>
        public Visibility OnlyGroupsVisibility
        {
            get
            {
                return this.onlygroupsvisibility;
            }
            set
            {
                this.SetProperty(ref this.onlygroupsvisibility, value, "OnlyGroupsVisibility");
            }
        }
        public Visibility GroupsVisibility
        {
            get
            {
                return this.groupsvisibility;
            }
            set
            {
                this.SetProperty(ref this.groupsvisibility, value, "GroupsVisibility");
            }
        }
        public Visibility RowVisibility
        {
            get
            {
                return this.rowvisibility;
            }
            set
            {
                this.SetProperty(ref this.rowvisibility, value, "RowVisibility");
            }
        }
        /// <summary>
        /// Set by the Report setter from Parameters.IncludeExtraGroupHeaderInfo, not by
        /// SetVisibilities.
        /// </summary>
        public Visibility ExtraGroupHeaderVisibility
        {
            get
            {
                return this.extragroupheadervisibility;
            }
            set
            {
                this.SetProperty(ref this.extragroupheadervisibility, value, "ExtraGroupHeaderVisibility");
            }
        }

        /// <summary>
        /// Label list of each column, read live from RowInfo; these throw a NullReferenceException
        /// while no report is set, because RowInfo then reads from a null Report.
        /// </summary>
        public List<string> Column0Labels
        {
            get
            {
                return RowInfo.ColumnZero.Labels;
            }
        }

        public List<string> Column1Labels
        {
            get
            {
                return RowInfo.ColumnOne.Labels;
            }
        }

        public List<string> Column2Labels
        {
            get
            {
                return RowInfo.ColumnTwo.Labels;
            }
        }

        public List<string> Column3Labels
        {
            get
            {
                return RowInfo.ColumnThree.Labels;
            }
        }

        public List<string> Column4Labels
        {
            get
            {
                return RowInfo.ColumnFour.Labels;
            }
        }

        public List<string> Column5Labels
        {
            get
            {
                return RowInfo.ColumnFive.Labels;
            }
        }

        public List<string> Column6Labels
        {
            get
            {
                return RowInfo.ColumnSix.Labels;
            }
        }

        public List<string> Column7Labels
        {
            get
            {
                return RowInfo.ColumnSeven.Labels;
            }
        }

        public List<string> Column8Labels
        {
            get
            {
                return RowInfo.ColumnEight.Labels;
            }
        }
        /// <summary>
        /// Shortcut to the PrintRowInfo of the current report; needs Report to be non-null.
        /// </summary>
        public PrintableRowInfo RowInfo
        {
            get
            {
                return this.Report.PrintRowInfo;
            }
        }
        /// <summary>
        /// The getter returns null when Items is null or empty. Otherwise it casts the first item,
        /// which throws InvalidCastException if something other than a ReportInfo was put there.
        /// </summary>
        public ReportInfo Report
        {
            get
            {
                if (Items == null || Items.Count <= 0)
                {
                    return null;
                }

                return (ReportInfo)Items[0];
            }

            // The order matters. Labels and column layout are computed from value, then Items is
            // replaced. Only after that do the remaining lines read the Report getter, which
            // returns the new report. If Items were assigned last, Report would still be null or
            // the old report at that point. A null value throws at the first line.
            set
            {
                // Hands the fixed column-to-label map to the row info so it can fill each column's
                // Labels list.
                value.PrintRowInfo.SetLabels(ReportColumnToLabel);
                // Also sets every visibility flag, because SetColumnWidth calls SetVisibilities
                // first.
                SetColumnWidth(value.PrintRowInfo);
                // A new collection is created rather than clearing the old one, so the Items
                // property itself changes.
                Items = new ObservableCollection<object> { value };

                // Both timestamps use the current culture's short date and short time formats,
                // joined by a space.
                var createdDate = string.Format("{0} {1}", Report.CreatedDate.ToShortDateString(), Report.CreatedDate.ToShortTimeString());
                var printedDate = string.Format("{0} {1}", Report.PrintingDate.ToShortDateString(), Report.PrintingDate.ToShortTimeString());
                GeneratedByAt = string.Format("Utskrift ved {0} {1} ", Report.PrintingUsersTitle, Report.PrintingUsersName);
                ReportDates = string.Format("Generert {0}, Skrevet ut {1} ", createdDate, printedDate);
                // Reads the nested Report.Report, the report data object inside ReportInfo, for
                // the counter flag and the count.
                PatientCountString = Report.Report.ShowPatientCounter ? string.Format("Rapporten inneholder informasjon om {0} pasienter.", Report.Report.PatientCount) : string.Empty;
                FreeTextPrintReason = Report.FreeTextPrintReason;
                ExtraHeaderInfo = Report.ExtraHeaderInfo;
                // Collapsed also removes the header's space in the layout, where Hidden would keep
                // it.
                ExtraGroupHeaderVisibility = Report.Parameters.IncludeExtraGroupHeaderInfo ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Builds a new dictionary on every read. Created and CreatedDate map to the same label
        /// text. Each key may appear only once, because the collection initializer calls Add, and a
        /// repeated key throws ArgumentException.
        /// </summary>
        private Dictionary<ReportColumn, string> ReportColumnToLabel
        {
            get
            {
                return new Dictionary<ReportColumn, string> {
                    {ReportColumn.PatientName, "Pasient navn"},
                    {ReportColumn.PatientId, "Pasient ID"},
                    {ReportColumn.ATCCode, "ATC kode"},
                    {ReportColumn.Dosage, "Bruk" },
                    {ReportColumn.Name, "Navn form styrke" },
                    {ReportColumn.Substance, "Virkestoff" },
                    {ReportColumn.Indication, "Indikasjon" },
                    {ReportColumn.SetOfUsage, "Bruksområde" },
                    {ReportColumn.DosagePerDay, "Dssn" },
                    {ReportColumn.Amount, "Mengde" },
                    {ReportColumn.Repit, "Reit" },
                    {ReportColumn.Reimbursement, "Refusjon" },
                    {ReportColumn.SentAccessApplication, "DMP søknad" },
                    {ReportColumn.AccessApplicationReply, "Dato for svar fra DMP" },
                    {ReportColumn.DMPReply, "Svar fra DMP" },
                    {ReportColumn.PrescriberName, "Instituert av" },
                    {ReportColumn.Created, "Institueringsdato" },
                    {ReportColumn.CreatedDate, "Institueringsdato" },
                    {ReportColumn.Locked, "Låst resept" },
                    {ReportColumn.PrescriberGpName, "Forskriver" },
                    {ReportColumn.ReservationAgainstSubstitution, "Byttereservasjon" },
                    {ReportColumn.ReservationReason, "Begrunnelse for byttereservasjon" },
                    {ReportColumn.IsDraft, "Kladd" },
                    {ReportColumn.Dispensation, "Utlevering" },
                    {ReportColumn.WithDrawn, "Tilbakekalt" },
                    {ReportColumn.WithDrawnDate, "Tilbakekallingsdato" },
                    {ReportColumn.Abandoned, "Slettet" },
                    {ReportColumn.AbandonedDate, "Slettedato"}
                };
            }
        }

        /// <summary>
        /// Maps each boolean in the row info to Visible or Collapsed: three report-wide flags and
        /// one flag per column, nine columns in all.
        /// </summary>
        private void SetVisibilities(PrintableRowInfo printRowInfo)
        {
            OnlyGroupsVisibility = printRowInfo.OnlyGroups ? Visibility.Visible : Visibility.Collapsed;
            GroupsVisibility = printRowInfo.IsGrouped ? Visibility.Visible : Visibility.Collapsed;
            RowVisibility = printRowInfo.ShowPrescriptionLines ? Visibility.Visible : Visibility.Collapsed;
            Column0Visibility = printRowInfo.ColumnZero.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column1Visibility = printRowInfo.ColumnOne.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column2Visibility = printRowInfo.ColumnTwo.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column3Visibility = printRowInfo.ColumnThree.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column4Visibility = printRowInfo.ColumnFour.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column5Visibility = printRowInfo.ColumnFive.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column6Visibility = printRowInfo.ColumnSix.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column7Visibility = printRowInfo.ColumnSeven.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            Column8Visibility = printRowInfo.ColumnEight.IsVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Width depends on visibility, so SetVisibilities must run first. Visible columns share
        /// the free width in star units: columns 1 and 2 get 2, the rest get 1. With all nine
        /// visible the total is 11 stars, so column 1 gets 2/11 of the width. If column 1 is
        /// collapsed it becomes Auto, and column 2 then gets 2/9.
        /// </summary>
        private void SetColumnWidth(PrintableRowInfo rowInfo)
        {
            // Sets the ColumnNVisibility properties that the comparisons below read.
            SetVisibilities(rowInfo);
            Column0Width = this.Column0Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
            Column1Width = this.Column1Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(2, GridUnitType.Star);
            Column2Width = this.Column2Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(2, GridUnitType.Star);
            Column3Width = this.Column3Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
            Column4Width = this.Column4Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
            Column5Width = this.Column5Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
            Column6Width = this.Column6Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
            Column7Width = this.Column7Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
            Column8Width = this.Column8Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
        }
    }
}
