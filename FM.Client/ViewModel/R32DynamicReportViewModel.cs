/*
 * Holds the data and layout state for one printed report, built from a single ReportInfo. Setting
 * Report drives everything: it labels the row info's columns from the column-to-label map and sets
 * nine column visibilities and star widths from the row info's flags. It then wraps the report in
 * a one-item Items collection and fills the header and footer strings from it. Report, RowInfo and
 * the column label properties all read back through Items[0], so they depend on that collection
 * already holding the report. Each settable property raises a change notification under its own
 * name so that bound views refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// View model for the dynamic prescription report, with up to nine configurable columns,
	/// optional grouping and header and footer text.
	/// </summary>
	public class R32DynamicReportViewModel : ViewModelBase<R32DynamicReportViewModel>, IReportViewModel
	{
		/// <summary>
		/// Backing field for the paginator source. No code in this class assigns it except the
		/// Document setter.
		/// </summary>
		private IDocumentPaginatorSource document;

		/// <summary>
		/// The setter does not compare values, so assigning the same instance again still raises
		/// "Document".
		/// </summary>
		public IDocumentPaginatorSource Document
		{
			get { return document; }
			set
			{
				document = value;
				RaisePropertyChanged("Document");
			}
		}

		/// <summary>
		/// Holds the one-item list that carries the report. Report's getter casts its first item
		/// back to ReportInfo.
		/// </summary>
		private ObservableCollection<object> items;

		/// <summary>
		/// Only replacing the whole collection raises "Items". Adding or removing items raises only
		/// the collection's own change events. Whatever sits at index 0 must be a ReportInfo, or
		/// the Report getter throws an invalid cast.
		/// </summary>
		public ObservableCollection<object> Items
		{
			get { return items; }
			set
			{
				items = value;
				RaisePropertyChanged("Items");
			}
		}

		/// <summary>
		/// These, and RowInfo, throw while Report is null, so bindings should only read them after
		/// a report is set.
		/// </summary>
		public List<string> Column0Labels => RowInfo.ColumnZero.Labels;

		public List<string> Column1Labels => RowInfo.ColumnOne.Labels;

		public List<string> Column2Labels => RowInfo.ColumnTwo.Labels;

		public List<string> Column3Labels => RowInfo.ColumnThree.Labels;

		public List<string> Column4Labels => RowInfo.ColumnFour.Labels;

		public List<string> Column5Labels => RowInfo.ColumnFive.Labels;

		public List<string> Column6Labels => RowInfo.ColumnSix.Labels;

		public List<string> Column7Labels => RowInfo.ColumnSeven.Labels;

		public List<string> Column8Labels => RowInfo.ColumnEight.Labels;

		public PrintableRowInfo RowInfo => Report.PrintRowInfo;

		/// <summary>
		/// The getter returns null while Items is null or empty. The setter needs a non-null value,
		/// because it reads value.PrintRowInfo straight away. Each set replaces the previous report
		/// rather than adding to it.
		/// </summary>
		public ReportInfo Report
		{
			// Only the first item counts; any later item in Items is ignored here.
			get { return Items != null && Items.Count > 0 ? (ReportInfo)Items[0] : null; }
			set
			{
				// Labels and widths are applied to the row info before it is published through
				// Items, so the layout is ready when the collection change is raised.
				value.PrintRowInfo.SetLabels(ReportColumnToLabel);
				// This also sets all twelve visibility properties, because SetColumnWidth calls
				// SetVisibilities first. So visibility and width notifications are all raised
				// before Items changes.
				SetColumnWidth(value.PrintRowInfo);
				// A new collection is built rather than clearing the old one, so bindings on Items
				// receive the property change and the previous report is no longer reachable
				// through Report.
				Items = new System.Collections.ObjectModel.ObservableCollection<object> { value };
				// Report is read back through Items here, so this must stay after the Items
				// assignment. For example, created at 14:05 on a given day, this gives that day's
				// short date followed by "14:05" in the current culture.
				string generateDate = string.Format("{0} {1}", Report.CreatedDate.ToShortDateString(), Report.CreatedDate.ToShortTimeString());
				// The printing date uses the same format as the creation date, and the two strings
				// together feed the footer text below.
				string printDate = string.Format("{0} {1}", Report.PrintingDate.ToShortDateString(), Report.PrintingDate.ToShortTimeString());
				// Uses the printing user's title and name, taken from the report itself.
				GeneratedByAt = I18N.R32GeneratedByAt(Report.PrintingUsersTitle, Report.PrintingUsersName);
				ReportDates = I18N.R32FooterDates(generateDate, printDate);
				// Left empty when the counter is turned off, so nothing is shown in its place.
				PatientCountString = Report.Report.ShowPatientCounter ? I18N.R32NumberOfPatients(Report.Report.PatientCount) : string.Empty;
				FreeTextPrintReason = Report.FreeTextPrintReason;
				ExtraHeaderInfo = Report.ExtraHeaderInfo;
				// This is set last and comes from the report's parameters rather than the row
				// info, so SetVisibilities never touches it.
				ExtraGroupHeaderVisibility = Report.Parameters.IncludeExtraGroupHeaderInfo ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		/// <summary>
		/// A new dictionary is built on every read. A column absent here gets no label from
		/// SetLabels.
		/// </summary>
		private Dictionary<ReportColumn, string> ReportColumnToLabel => new Dictionary<ReportColumn, string>
		{
			{ReportColumn.PatientName, I18N.R32PatientNameLabel},
			{ReportColumn.PatientId, I18N.R32PatientIdLabel},
			{ReportColumn.AtcCode, I18N.R32AtcCodeLabel},
			{ReportColumn.Bruk, I18N.R32BrukLabel},
			{ReportColumn.NavnFromStyrke, I18N.R32NavnFromStyrkeLabel},
			{ReportColumn.Virkestoff, I18N.R32VirkestoffLabel},
			{ReportColumn.Indikasjon, I18N.R32IndikasjonLabel},
			{ReportColumn.Bruksomrade, I18N.R32BruksomradeLabel},
			{ReportColumn.Dssn, I18N.R32DssnLabel},
			{ReportColumn.Mengde, I18N.R32MengdeLabel},
			{ReportColumn.Reit, I18N.R32ReitLabel},
			{ReportColumn.Refusjon, I18N.R32RefusjonLabel},
			{ReportColumn.Slv, I18N.R32SlvApplicationLabel},
			{ReportColumn.ReplyDate, I18N.R32SlvReplaayDateLabel},
			{ReportColumn.SlvAnswer, I18N.R32SlvReplyLabel},
			{ReportColumn.Instituert, I18N.R32InstituertAvLabel},
			{ReportColumn.Estimert, I18N.R32InstitueringsdatoLabel},
			{ReportColumn.SentDate, I18N.R32ForskrivningsdatoLabel},
			{ReportColumn.LockedPrescription, I18N.R32LockedPrescriptionLabel},
			{ReportColumn.PrescriberName, I18N.R32PrescriberLabel},
			{ReportColumn.Byttereservasjon, I18N.R32ByttereservasjonLabel},
			{ReportColumn.ByttereservasjonBegrunnelse, I18N.R32ByttereservasjonBegrunnelseLabel},
			{ReportColumn.Draft, I18N.R32DraftLabel},
			{ReportColumn.IsDelivery, I18N.R32DeliveryLabel},
			{ReportColumn.Recalled, I18N.R32RecalledLabel},
			{ReportColumn.RecallDate, I18N.R32RecalleDateLabel},
			{ReportColumn.Deleted, I18N.R32DeletedLabel },
			{ReportColumn.DeleteDate, I18N.R32DeleteDateLabel},
			{ReportColumn.StoppDate, I18N.R32TreatmentStopDateLabel}

		};

		/// <summary>
		/// Backing field for the header's generated-by line. Within this class, only the Report
		/// setter fills it.
		/// </summary>
		private string generatedbyat;

		public string GeneratedByAt
		{
			get { return generatedbyat; }
			set
			{
				generatedbyat = value;
				RaisePropertyChanged("GeneratedByAt");
			}
		}

		/// <summary>
		/// Holds the patient count text. It becomes an empty string, not null, when the report
		/// turns the counter off.
		/// </summary>
		private string patientcountstring;

		public string PatientCountString
		{
			get { return patientcountstring; }
			set
			{
				patientcountstring = value;
				RaisePropertyChanged("PatientCountString");
			}
		}

		/// <summary>
		/// Copied unchanged from the report by the Report setter; no formatting is applied.
		/// </summary>
		private string extraheaderinfo;

		public string ExtraHeaderInfo
		{
			get { return extraheaderinfo; }
			set
			{
				extraheaderinfo = value;
				RaisePropertyChanged("ExtraHeaderInfo");
			}
		}

		/// <summary>
		/// Copied unchanged from the report by the Report setter, like ExtraHeaderInfo.
		/// </summary>
		private string freetextprintreason;

		public string FreeTextPrintReason
		{
			get { return freetextprintreason; }
			set
			{
				freetextprintreason = value;
				RaisePropertyChanged("FreeTextPrintReason");
			}
		}

		/// <summary>
		/// Holds the footer text built from the formatted creation and printing date strings.
		/// </summary>
		private string reportdates;

		public string ReportDates
		{
			get { return reportdates; }
			set
			{
				reportdates = value;
				RaisePropertyChanged("ReportDates");
			}
		}

		/// <summary>
		/// Each width stays at GridLength's default value until a report is set. After that,
		/// SetColumnWidth writes all nine widths together.
		/// </summary>
		private GridLength column0width;

		public GridLength Column0Width
		{
			get { return column0width; }
			set
			{
				column0width = value;
				RaisePropertyChanged("Column0Width");
			}
		}

		private GridLength column1width;

		public GridLength Column1Width
		{
			get { return column1width; }
			set
			{
				column1width = value;
				RaisePropertyChanged("Column1Width");
			}
		}

		private GridLength column2width;

		public GridLength Column2Width
		{
			get { return column2width; }
			set
			{
				column2width = value;
				RaisePropertyChanged("Column2Width");
			}
		}

		private GridLength column3width;

		public GridLength Column3Width
		{
			get { return column3width; }
			set
			{
				column3width = value;
				RaisePropertyChanged("Column3Width");
			}
		}

		private GridLength column4width;

		public GridLength Column4Width
		{
			get { return column4width; }
			set
			{
				column4width = value;
				RaisePropertyChanged("Column4Width");
			}
		}

		private GridLength column5width;

		public GridLength Column5Width
		{
			get { return column5width; }
			set
			{
				column5width = value;
				RaisePropertyChanged("Column5Width");
			}
		}

		private GridLength column6width;

		public GridLength Column6Width
		{
			get { return column6width; }
			set
			{
				column6width = value;
				RaisePropertyChanged("Column6Width");
			}
		}

		private GridLength column7width;

		public GridLength Column7Width
		{
			get { return column7width; }
			set
			{
				column7width = value;
				RaisePropertyChanged("Column7Width");
			}
		}

		private GridLength column8width;

		public GridLength Column8Width
		{
			get { return column8width; }
			set
			{
				column8width = value;
				RaisePropertyChanged("Column8Width");
			}
		}


		/// <summary>
		/// Each visibility field starts as Visibility.Visible, the enum's zero value, until
		/// SetVisibilities runs for a report.
		/// </summary>
		private Visibility column0visibility;
		public Visibility Column0Visibility
		{
			get { return column0visibility; }
			set
			{
				column0visibility = value;
				RaisePropertyChanged("Column0Visibility");
			}
		}

		private Visibility column1visibility;

		public Visibility Column1Visibility
		{
			get { return column1visibility; }
			set
			{
				column1visibility = value;
				RaisePropertyChanged("Column1Visibility");
			}
		}

		private Visibility column2visibility;

		public Visibility Column2Visibility
		{
			get { return column2visibility; }
			set
			{
				column2visibility = value;
				RaisePropertyChanged("Column2Visibility");
			}
		}

		private Visibility column3visibility;

		public Visibility Column3Visibility
		{
			get { return column3visibility; }
			set
			{
				column3visibility = value;
				RaisePropertyChanged("Column3Visibility");
			}
		}

		private Visibility column4visibility;

		public Visibility Column4Visibility
		{
			get { return column4visibility; }
			set
			{
				column4visibility = value;
				RaisePropertyChanged("Column4Visibility");
			}
		}

		private Visibility column5visibility;

		public Visibility Column5Visibility
		{
			get { return column5visibility; }
			set
			{
				column5visibility = value;
				RaisePropertyChanged("Column5Visibility");
			}
		}

		private Visibility column6visibility;

		public Visibility Column6Visibility
		{
			get { return column6visibility; }
			set
			{
				column6visibility = value;
				RaisePropertyChanged("Column6Visibility");
			}
		}

		private Visibility column7visibility;

		public Visibility Column7Visibility
		{
			get { return column7visibility; }
			set
			{
				column7visibility = value;
				RaisePropertyChanged("Column7Visibility");
			}
		}

		private Visibility column8visibility;

		public Visibility Column8Visibility
		{
			get { return column8visibility; }
			set
			{
				column8visibility = value;
				RaisePropertyChanged("Column8Visibility");
			}
		}

		/// <summary>
		/// The grouping, only-groups and row visibilities each read their own flag. Any combination
		/// of them can be Visible at the same time.
		/// </summary>
		private Visibility onlygroupsvisibility;

		public Visibility OnlyGroupsVisibility
		{
			get { return onlygroupsvisibility; }
			set
			{
				onlygroupsvisibility = value;
				RaisePropertyChanged("OnlyGroupsVisibility");
			}
		}

		private Visibility groupsvisibility;

		public Visibility GroupsVisibility
		{
			get { return groupsvisibility; }
			set
			{
				groupsvisibility = value;
				RaisePropertyChanged("GroupsVisibility");
			}
		}

		private Visibility rowvisibility;

		public Visibility RowVisibility
		{
			get { return rowvisibility; }
			set
			{
				rowvisibility = value;
				RaisePropertyChanged("RowVisibility");
			}
		}

		private Visibility extragroupheadervisibility;

		public Visibility ExtraGroupHeaderVisibility
		{
			get { return extragroupheadervisibility; }
			set
			{
				extragroupheadervisibility = value;
				RaisePropertyChanged("ExtraGroupHeaderVisibility");
			}
		}

		/// <summary>
		/// Maps each flag on the row info to Visible or Collapsed. Collapsed also removes the
		/// element from layout.
		/// </summary>
		private void SetVisibilities(PrintableRowInfo printRowInfo)
		{
			// Every assignment goes through a property setter, so each call raises twelve change
			// notifications, one per property.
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
		/// Only the Report setter calls this, after labels are applied to the same row info. Every
		/// call rewrites all nine widths.
		/// </summary>
		private void SetColumnWidth(PrintableRowInfo rowInfo)
		{
			// Must run first, because the widths below are derived from the visibilities it sets.
			SetVisibilities(rowInfo);
			// A hidden column takes Auto width, which is zero since its content is collapsed.
			// Visible columns share the remaining width by star weight: with all nine shown the
			// weights total 11, so columns 1 and 2 each get 2/11 and the others 1/11.
			Column0Width = Column0Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
			// Weight 2 makes this column twice as wide as a weight-1 column. With only columns 0
			// and 1 visible, they split the width 1/3 and 2/3.
			Column1Width = Column1Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(2, GridUnitType.Star);
			// Same double weight as column 1. With columns 0, 1 and 2 visible, the split is 1/5,
			// 2/5 and 2/5.
			Column2Width = Column2Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(2, GridUnitType.Star);
			Column3Width = Column3Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
			Column4Width = Column4Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
			Column5Width = Column5Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
			Column6Width = Column6Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
			Column7Width = Column7Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
			Column8Width = Column8Visibility == Visibility.Collapsed ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
		}
	}
}
