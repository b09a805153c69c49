using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using FM.Common.DataModel.Reporting;
using Xml.Schema.Linq;
using System.Xml.Linq;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using FM.Common.ClientServerApi.DynamicReports;


namespace VALMEBEX.Common.ClientServerApi.DynamicReports
{
	/// <summary>
	/// Maps ReportGenerationMethod to and from the integer form. Only 1 means LesVarerIBrukMethod,
	/// and every other integer reads back as DynamicReportsView.
	/// </summary>
	public static class ReportGenerationMethodConverter
	{
		public static int ToInt(ReportGenerationMethod enumValue)
		{
			return enumValue == ReportGenerationMethod.LesVarerIBrukMethod ? 1 : 0;
		}

		public static ReportGenerationMethod FromInt(int intValue)
		{
			return intValue == 1 ? ReportGenerationMethod.LesVarerIBrukMethod : ReportGenerationMethod.DynamicReportsView;
		}
	}
}

// The report contracts stand beside ReportColumn, ReportParameters and PrintableRowInfo, where their callers look for them.
namespace FM.Common.ClientServerApi.DynamicReports
{

	[DataContract]
	public class PredefinedReportInfo
	{
		[DataMember]
		public string ReportName { get; set; }
		[DataMember]
		public string HelpText { get; set; }
		[DataMember]
		public string Title { get; set; }
		[DataMember]
		public bool ShowPatientCountCheckbox { get; set; }
		[DataMember]
		public bool ShowPatientCount { get; set; }
		[DataMember]
		public bool ShowDeliveriesCheckbox { get; set; }
		[DataMember]
		public bool ShowDeliveries { get; set; }
		[DataMember]
		public int? MaxRows { get; set; }
		[DataMember]
		public bool ShowGroupedPrescription { get; set; }
		[DataMember]
		public ReportColumn GroupBy { get; set; }
		[DataMember]
		public bool ShowGroupingControl { get; set; }
		[DataMember]
		public IList<PredefinedColumn> PredefinedColumns { get; set; }
		[DataMember]
		public IList<PredefinedFilter> PredefinedFilters { get; set; }
		[DataMember]
		public string ExtraHeaderInfo { get; set; }
		[DataMember]
		public bool IncludeExtraGroupHeaderInfo { get; set; }
		[DataMember]
		public bool ConsiderExcludedPatients { get; set; }
		[DataMember]
		public ReportGenerationMethod Method { get; set; }
	}

	[DataContract]
	public class PredefinedReport
	{
		[DataMember]
		public Guid ReportId { get; set; }
		[DataMember]
		public string ReportName { get; set; }
		[DataMember]
		public string Tooltip { get; set; }
		[DataMember]
		public int? OrderInView { get; set; }
		[DataMember]
		public ReportGenerationMethod Method { get; set; }
	}

	[DataContract]
	public class PredefinedColumn
	{
		[DataMember]
		public ReportColumn ColumnType { get; set; }
		[DataMember]
		public bool Required { get; set; }
		[DataMember]
		public bool Sorting { get; set; }		// Column should be used for sorting
		[DataMember]
		public int? SortBy { get; set; }		// Direction of sorting. 0 - Ascending, 1 - Descending, 2 - Not Sorted (must specify direction!)
		[DataMember]
		public bool DefaultColumn { get; set; }
		[DataMember]
		public bool Addable { get; set; }		// If false it is already added
	}

	[DataContract]
	public class PredefinedFilter
	{
		[DataMember]
		public string FilterType { get; set; } // patient/drug/drugform/doctor/user/allergy/illness/carrier/ward/department/bedType/admState1/admState2/sensetive/note/deviation/follow
		[DataMember]
		public bool ShowFilter { get; set; }
		[DataMember]
		public bool MultipleSelection { get; set; }
		[DataMember]
		public bool Required { get; set; }
		[DataMember]
		public IList<DefaultFilterItem> DefaultFilterItems { get; set; }
	}

	[DataContract]
	public class DefaultFilterItem
	{
		[DataMember]
		public string FilterItem { get; set; }
		[DataMember]
		public bool IsSelected { get; set; }

		public DefaultFilterItem(string filterItem, bool isSelected)
		{
			FilterItem = filterItem;
			IsSelected = isSelected;
		}
	}

	[DataContract]
	public class ReportInfo
	{
		public static int ReportPollingTimeInterval = 2;	// In seconds

		[DataMember]
		public Guid ReportId { get; set; }
		[DataMember]
		public Guid? PatientId { get; set; }	// Used for patient specific reports (SystemResume for example)
		[DataMember]
		public ReportStatus Status { get; set; }
		[DataMember]
		public ReportParameters Parameters { get; set; }
		[DataMember]
		public string ReportName { get; set; }  // Initial name for report
		[DataMember]
		public string ReportTitle { get; set; } // Used in MakeReportWithStoreProcedure and in MakeReportWithViews
		/// <summary>
		/// Report is a LINQ to XSD typed object and is not a data member. It crosses the wire as
		/// its untyped XElement through this private member and is rebuilt by the explicit cast on
		/// receipt.
		/// </summary>
		[DataMember]
		private XElement ReportXml
		{
			get
			{
				return Report == null ? null : Report.Untyped;
			}
			set 
			{
				Report = (value == null) ? null : (Report)value; 
			}
		}
		/// <summary>
		/// Report, Query and Groups are not data members, so they are not serialized. A received
		/// ReportInfo has them only after ReportXml is set or the caller fills them.
		/// </summary>
		public Report Report { get; set; }
		public string Query { get; set; }
		[DataMember]
		public string ErrorMessage { get; set; }	// Only used if something goes wrong
		[DataMember]
		public ReportPagingInfo PagingInfo { get; set; }
		[DataMember]
		public Dictionary<int, Guid> ReportRowInfo { get; set; }	// The key is the index in report.Rows, value is the patientid for that row
		[DataMember]
		public DateTime CreatedDate { get; set; }
		[DataMember]
		public bool Saved { get; set; }												// 0 - used by LVIB, 1 - LVIB not active
		[DataMember]
		public string UserName { get; set; }															// Used by Compliance-report in Kosysten
		public IList<Group> Groups { get; set; }		// The report in groups. Needed by HelseId report

		// Gets the index in the column list (report.Columns) for a given column
		public int? ColumnIndex(ReportColumn column)
		{
			int? colIndex = null;
			// Matches the column's text to the enum name with a case-sensitive ordinal compare and
			// takes the first match. It returns null when the column is absent, and it needs
			// Report to be non-null.
			var reportColumn = Report.Columns.FirstOrDefault(x => string.Compare(x.TypedValue, column.ToString()) == 0);
			if (reportColumn != null)
			{
				colIndex = Report.Columns.IndexOf(reportColumn);
			}
			return colIndex;
		}
		[DataMember]
		public Institution Institution { get; set; }
		public string InstitutionName { get { return Institution?.Name ?? string.Empty; } }
		public string InstitutionAddress { get { return Institution?.StreetAddress ?? string.Empty; } }
		[DataMember]
		public string FreeTextPrintReason { get; set; }																				// Used by Compliance reports. Filled in by user after report is done, shown when toggling gridview/printview
		[DataMember]
		public bool IsMedicationReviewReport { get; set; }

		public string ReportHeader
		{
			get
			{
				// Needs Report to be set. When ReportName is blank, the header is just the report
				// name.
				string res = Report.Name;
				if (!string.IsNullOrWhiteSpace(ReportName))
				{
					res = string.Format("{0} - {1}", ReportName, res);
				}
				return res;
			}
		}

		private PrintableRowInfo printRowInfo;
		public PrintableRowInfo PrintRowInfo
		{
			// Created once on first access and then reused, so it reflects the report as it was at
			// that moment.
			get { return printRowInfo ?? (printRowInfo = new PrintableRowInfo(this)); }
		}

		private List<PrintableRow> printableList;
		public List<PrintableRow> PrintableList
		{
			get
			{
				// Built once and cached. Later changes to Groups, Report or Parameters are not
				// picked up. Groups must be non-null on first access.
				if (printableList == null)
				{
					printableList = new List<PrintableRow>();
					foreach (var group in Groups)
					{
						// In header-only mode, each group gives exactly one header row and no
						// prescription or delivery rows.
						if (PrintRowInfo.OnlyGroups)
						{
							printableList.Add(new PrintableGroupHeaderOnlyRow(group, Parameters));
						}
						else
						{
							bool first = true;
							foreach (Row row in group.Rows)
							{
								PrintablePrescriptionRow pRow = PrintRowInfo.GetPrintableColumns(row);
								if (printRowInfo.IsGrouped)
								{
									pRow.SetGroupHeaderInfo(group, Parameters);
								}
								// Only the first prescription row of each group is flagged, so the
								// printout can start the group there.
								pRow.IsFirstInGroup = first;
								printableList.Add(pRow);
								first = false;
								// A row with two deliveries prints as a prescription row, then a
								// delivery row passed true, then a delivery row flagged
								// IsLastInGroup.
								if (Report.ShowDeliveries && row.HasDeliveries)
								{
									int numDeliveries = 0;
									bool first2 = true;
									foreach (Delivery del in row.Deliveries)
									{
										var dRow = new PrintableDeliveryRow(del, first2);
										if (printRowInfo.IsGrouped)
										{
											dRow.GroupDescription = group.Heading;
											// A delivery row never opens a group in grouped
											// output, even when it is the first delivery.
											dRow.IsFirstInGroup = false;
										}
										printableList.Add(dRow);
										first2 = false;
										numDeliveries++;
									}
									// Marks the last delivery row as the end of this
									// prescription's block. It is only set when at least one
									// delivery row was added.
									if (numDeliveries > 0)
									{
										printableList.Last().IsLastInGroup = true;
									}
								}
							}
						}
					}
				}
				return printableList;
			}
		}

		public string PrintingUsersTitle { get; set; } // Used in all kind of reports that can be printed (saved)
		public string PrintingUsersName { get; set; } // Used in all kind of reports that can be printed (saved)
		public DateTime PrintingDate { get; set; } // Used in all kind of reports that can be printed (saved)
		public bool ConsiderExcludedPatients { get; set; } // Used in Compliance reports

		private string extraHeaderInfo;
		[DataMember]
		public string ExtraHeaderInfo
		{
			get
			{
				string str = string.Empty;
				if (extraHeaderInfo != null)
				{
					str = extraHeaderInfo;
					// Placeholders have the form {n}. Only {56} is replaced, with the patient
					// count, and 0 is used when the count is missing.
					var r = new System.Text.RegularExpressions.Regex(@"\{(\d+)\}");
					foreach (System.Text.RegularExpressions.Match match in r.Matches(extraHeaderInfo))
					{
						int index;
						if (Int32.TryParse(match.Groups[1].Captures[0].Value, out index))
						{
							if (Report != null && index == 56)		// 56 = Antall pasienter som les varer i bruk har sendt
							{
								str = extraHeaderInfo.Replace(match.Value, Report.PatientCount.GetValueOrDefault(0).ToString());
							}
						}
					}
				}
				return str;
			}
			set { extraHeaderInfo = value; }
		}

		// Gets the indices in the column list (report.Columns) for a given list of columns.
		// It modifies the input list by removing any columns that are not in the report and returns the indices of the remaining columns.
		public List<int> ColumnIndices(List<ReportColumn> reportColumns)
		{
			var indices = new List<int>();
			// Iterates over a copy so that removing from reportColumns inside the loop is allowed.
			// For [A, B, C] with B missing from the report, the list becomes [A, C] and the result
			// holds the indices of A and C in that order.
			foreach (var col in new List<ReportColumn>(reportColumns))
			{
				var index = ColumnIndex(col);
				if (index != null)
				{
					indices.Add((int)index);
				}
				else
				{
					reportColumns.Remove(col);
				}
			}
			return indices;
		}
	}
}
