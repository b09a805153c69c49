using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Print model for a blue prescription printed on plain A4 paper (R01); Items holds the one
	/// report set through Report, as for the white prescription on plain paper (R03).
	/// </summary>
	public class R01BluePrescriptionWhitePaperA4ViewModel : ViewModelBase<R01BluePrescriptionWhitePaperA4ViewModel>, IReportViewModel
	{
		private IDocumentPaginatorSource document;

		private ObservableCollection<BlaReseptPlainReport> items;

		private Visibility faxheadervisible;

		public IDocumentPaginatorSource Document
		{
			get { return document; }
			set
			{
				document = value;
				RaisePropertyChanged("Document");
			}
		}

		public ObservableCollection<BlaReseptPlainReport> Items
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

		public BlaReseptPlainReport Report
		{
			get
			{
				// Null until a report is set.
				return (Items != null && Items.Count > 0) ? Items[0] : null;
			}
			set
			{
				// A new collection is assigned so the Items change notification reaches the view.
				Items = new ObservableCollection<BlaReseptPlainReport>
				{
					value
				};
				// On plain paper a missing fax header keeps its layout space (as R03).
				FaxHeaderVisible = (string.IsNullOrWhiteSpace(value.FaxReseptHeader) ? Visibility.Hidden : Visibility.Visible);
			}
		}
	}
}
