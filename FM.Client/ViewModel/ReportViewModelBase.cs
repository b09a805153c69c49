using System.Collections.ObjectModel;
using System.Windows.Documents;
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Print model whose report is the single element of Items (R01, R02, R07, R08).
	/// </summary>
	public abstract class ReportViewModelBase<TViewModel, TItem> : ViewModelBase<TViewModel>, IReportViewModel
		where TViewModel : ReportViewModelBase<TViewModel, TItem>
		where TItem : class
	{
		private IDocumentPaginatorSource document;

		private ObservableCollection<TItem> items;

		public IDocumentPaginatorSource Document
		{
			get { return document; }
			set
			{
				document = value;
				RaisePropertyChanged("Document");
			}
		}

		public ObservableCollection<TItem> Items
		{
			get { return items; }
			set
			{
				items = value;
				RaisePropertyChanged("Items");
			}
		}

		/// <summary>
		/// The report: null until one is set; setting it assigns a new collection so the Items change
		/// notification reaches the view.
		/// </summary>
		protected TItem SingleItem
		{
			get { return (Items != null && Items.Count > 0) ? Items[0] : null; }
			set { Items = new ObservableCollection<TItem> { value }; }
		}
	}
}
