/*
 * Exposes one white prescription report to a WPF view for printing on a preprinted form. Setting
 * Report wraps the report in a one-item Items collection and derives FaxHeaderVisible from its fax
 * header, and each setter raises its change notification so bindings refresh. Document is only
 * stored and announced here, never built. In design mode the constructor builds a filled report,
 * without speciality or organization lines, so the designer shows populated fields.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	public class R04WhitePrescriptionPreprintedFormViewModel : ViewModelBase<R04WhitePrescriptionPreprintedFormViewModel>, IReportViewModel
	{
		private IDocumentPaginatorSource document;

		/// <summary>
		/// Replaced as a whole by the Report setter, so bindings learn of a new report through the
		/// Items change notification.
		/// </summary>
		private ObservableCollection<HvitReseptPrePrintedReport> items;

		private Visibility faxheadervisible;

		public IDocumentPaginatorSource Document
		{
			get
			{
				return document;
			}
			set
			{
				document = value;
				RaisePropertyChanged("Document");
			}
		}

		public ObservableCollection<HvitReseptPrePrintedReport> Items
		{
			get
			{
				return items;
			}
			set
			{
				items = value;
				RaisePropertyChanged("Items");
			}
		}

		public Visibility FaxHeaderVisible
		{
			get
			{
				return faxheadervisible;
			}
			set
			{
				faxheadervisible = value;
				RaisePropertyChanged("FaxHeaderVisible");
			}
		}

		public R04WhitePrescriptionPreprintedFormViewModel()
		{
			if (IsInDesignMode)
			{
				HvitReseptPrePrintedReport hvitReseptPrePrintedReport = new HvitReseptPrePrintedReport();
				hvitReseptPrePrintedReport.DoctorHprId = "Hpr Id 828282828";
				hvitReseptPrePrintedReport.DoctorName = "Anne Testlege";
				hvitReseptPrePrintedReport.PlaceAndDate = "Testby, 10.04.2011";
				hvitReseptPrePrintedReport.PatientDetails = "121212 12345 (M)\nPasientveien 2, 0001 Eksempelby";
				hvitReseptPrePrintedReport.PatientName = "Per Testpasient";
				hvitReseptPrePrintedReport.Prescriptions = "                                                                    #\r\n\r\nRp. Paralgin Forte Tab 400mg / 30mg  No 2x100 .\r\n\r\nDssn. MOT SMERTER .\r\n1 tablett 3 ganger daglig .\r\n\r\n                                                                    #\r\n\r\nRp. Paralgin Forte Tab 400mg / 30mg No 2x100.\r\n\r\nDssn. MOT SMERTER.\r\n1 tablett 3 ganger daglig.\r\n\r\n                                                                    #\r\n";
				// Assigning through Report also sets FaxHeaderVisible, which a direct field write
				// would skip.
				Report = hvitReseptPrePrintedReport;
			}
		}

		public HvitReseptPrePrintedReport Report
		{
			get
			{
				// Returns the first entry, or null when Items is null or empty.
				return (Items != null && Items.Count > 0) ? Items[0] : null;
			}
			set
			{
				Items = new ObservableCollection<HvitReseptPrePrintedReport>
				{
					value
				};
				// Collapsed removes the header's layout space entirely, unlike the Hidden used for
				// the A4 white paper layout, so content below moves up when the fax header text is
				// null, empty or whitespace.
				FaxHeaderVisible = (string.IsNullOrWhiteSpace(value.FaxReseptHeader) ? Visibility.Collapsed : Visibility.Visible);
			}
		}
	}
}
