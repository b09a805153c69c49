/*
 * Exposes one white prescription report to a WPF view that prints it on A4 paper. Setting Report
 * wraps the report in a one-item Items collection and derives FaxHeaderVisible from its fax
 * header, and every property setter raises its own change notification so bindings refresh.
 * Document holds a paginated document given from outside, because nothing in this class assigns
 * it. In design mode the constructor builds a filled report so the designer shows populated
 * fields.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	public class R03WhitePrescriptionWhitePaperA4ViewModel : ViewModelBase<R03WhitePrescriptionWhitePaperA4ViewModel>, IReportViewModel
	{
		private IDocumentPaginatorSource document;

		/// <summary>
		/// The Report setter replaces this collection as a whole instead of editing it, so the
		/// Items change notification is what tells bindings a new report arrived.
		/// </summary>
		private ObservableCollection<HvitReseptPlainReport> items;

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

		public ObservableCollection<HvitReseptPlainReport> Items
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

		public R03WhitePrescriptionWhitePaperA4ViewModel()
		{
			if (IsInDesignMode)
			{
				HvitReseptPlainReport hvitReseptPlainReport = new HvitReseptPlainReport();
				hvitReseptPlainReport.DoctorHprId = "Hpr Id 828282828";
				hvitReseptPlainReport.DoctorName = "Anne Testlege";
				hvitReseptPlainReport.DoctorSpeciality = "Spesialist i allmennmedisin";
				hvitReseptPlainReport.PlaceAndDate = "Testby, 10.04.2011";
				hvitReseptPlainReport.LocalOrganizationInfo = "Eksempelklinikken\nEksempelveien 1, 0000 Testby\nTelefon 00 00 00 00";
				hvitReseptPlainReport.PatientDetails = "121212 12345 (M)\nPasientveien 2, 0001 Eksempelby";
				hvitReseptPlainReport.PatientName = "Per Testpasient";
				hvitReseptPlainReport.Prescriptions = "                                                                    #\r\n\r\nRp. Paralgin Forte Tab 400mg / 30mg  No 2x100 .\r\n\r\nDssn. MOT SMERTER .\r\n1 tablett 3 ganger daglig .\r\n\r\n                                                                    #\r\n\r\nRp. Paralgin Forte Tab 400mg / 30mg No 2x100.\r\n\r\nDssn. MOT SMERTER.\r\n1 tablett 3 ganger daglig.\r\n\r\n                                                                    #\r\n";
				// Going through Report instead of the field also runs the fax header visibility
				// logic.
				Report = hvitReseptPlainReport;
			}
		}

		public HvitReseptPlainReport Report
		{
			get
			{
				// Yields null when Items is null or empty, otherwise the first entry; any further
				// entries are ignored.
				return (Items != null && Items.Count > 0) ? Items[0] : null;
			}
			set
			{
				Items = new ObservableCollection<HvitReseptPlainReport>
				{
					value
				};
				// Hidden keeps the header's layout space, so a report whose FaxReseptHeader is
				// null, empty or whitespace still leaves the rest of the page where it would sit
				// with a header.
				FaxHeaderVisible = (string.IsNullOrWhiteSpace(value.FaxReseptHeader) ? Visibility.Hidden : Visibility.Visible);
			}
		}
	}
}
