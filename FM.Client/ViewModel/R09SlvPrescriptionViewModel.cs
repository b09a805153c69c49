/*
 * Exposes one SLV prescription report to a WPF view for printing. Setting Report wraps the report
 * in a one-item Items collection and derives FaxHeaderVisible from its fax header, and each setter
 * raises its change notification so the view rebinds. Document is a paginated document assigned
 * from outside. In design mode the constructor builds a filled report whose prescription text
 * carries producer, active ingredient and justification lines, so the designer shows them.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	public class R09SlvPrescriptionViewModel : ViewModelBase<R09SlvPrescriptionViewModel>, IReportViewModel
	{
		private IDocumentPaginatorSource document;

		/// <summary>
		/// Rebuilt as a whole by the Report setter, so the Items notification is what signals a new
		/// report.
		/// </summary>
		private ObservableCollection<SlvReseptReport> items;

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

		public ObservableCollection<SlvReseptReport> Items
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

		public R09SlvPrescriptionViewModel()
		{
			if (IsInDesignMode)
			{
				SlvReseptReport slvReseptReport = new SlvReseptReport();
				slvReseptReport.DoctorHprId = "Hpr Id 828282828";
				slvReseptReport.DoctorName = "Anne Testlege";
				slvReseptReport.DoctorSpeciality = "Spesialist i allmennmedisin";
				slvReseptReport.PlaceAndDate = "Testby, 10.04.2011";
				slvReseptReport.LocalOrganizationInfo = "Eksempelklinikken\nEksempelveien 1, 0000 Testby\nTelefon 00 00 00 00";
				slvReseptReport.PatientDetails = "121212 12345 (M)\nPasientveien 2, 0001 Eksempelby";
				slvReseptReport.PatientName = "Per Testpasient";
				slvReseptReport.Prescriptions = "                                                                    #\r\n\r\nRp. Pinex Forte Tab 500mg/30mg No 30.\r\nProdusent: Produsentens navn kommer her.\r\nVirkestoff: Paracetamol 500 mg, Kodine 30 mg.\r\n\r\nDssn. MOT HALSBETENNELSE.\r\n1 tablett 3 ganger daglig.\r\n\r\nBegrunnelse: [Same thing that goes into LegemiddelUtenMt/Begrunnelse in the M1]\r\n\r\n                                                                    #\r\n";
				// Routing through Report sets Items and FaxHeaderVisible together.
				Report = slvReseptReport;
			}
		}

		public SlvReseptReport Report
		{
			get
			{
				// Null when Items is null or empty, otherwise only the first entry counts.
				return (Items != null && Items.Count > 0) ? Items[0] : null;
			}
			set
			{
				Items = new ObservableCollection<SlvReseptReport>
				{
					value
				};
				// Hidden keeps the header's space reserved, so the page layout stays the same
				// whether or not FaxReseptHeader holds text.
				FaxHeaderVisible = (string.IsNullOrWhiteSpace(value.FaxReseptHeader) ? Visibility.Hidden : Visibility.Visible);
			}
		}
	}
}
