using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Print model for a blue prescription on the pre-printed form (R02); Items holds the one report
	/// set through Report, and Shift moves the print to line up with the form (set by PrintReseptQueue
	/// from the printer configuration).
	/// </summary>
	public class R02BluePrescriptionPreprintedFormViewModel : ViewModelBase<R02BluePrescriptionPreprintedFormViewModel>, IReportViewModel
	{
		private IDocumentPaginatorSource document;

		private ObservableCollection<BlaReseptPrePrintedReport> items;

		private Visibility faxheadervisible;

		private Vector shift;

		public IDocumentPaginatorSource Document
		{
			get { return document; }
			set
			{
				document = value;
				RaisePropertyChanged("Document");
			}
		}

		public ObservableCollection<BlaReseptPrePrintedReport> Items
		{
			get { return items; }
			set
			{
				items = value;
				RaisePropertyChanged("Items");
			}
		}

		public Visibility FaxHeaderVisible
		{
			get { return faxheadervisible; }
			set
			{
				faxheadervisible = value;
				RaisePropertyChanged("FaxHeaderVisible");
			}
		}

		/// <summary>
		/// Offset of the print in device-independent pixels.
		/// </summary>
		public Vector Shift
		{
			get { return shift; }
			set
			{
				shift = value;
				RaisePropertyChanged("Shift");
			}
		}

		public BlaReseptPrePrintedReport Report
		{
			get
			{
				// Null until a report is set.
				return (Items != null && Items.Count > 0) ? Items[0] : null;
			}
			set
			{
				Items = new ObservableCollection<BlaReseptPrePrintedReport>
				{
					value
				};
				// On the pre-printed form a missing fax header takes no space (as R04).
				FaxHeaderVisible = (string.IsNullOrWhiteSpace(value.FaxReseptHeader) ? Visibility.Collapsed : Visibility.Visible);
			}
		}
	}
}
