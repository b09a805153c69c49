/*
 * Exposes one InteractionReport to a WPF view as the single entry of an object-typed Items
 * collection, with Document holding a paginated document assigned from outside.
 */
using System.Collections.ObjectModel;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	public class R11InteractionAnalysisViewModel : ViewModelBase<R11InteractionAnalysisViewModel>, IReportViewModel
	{
		private IDocumentPaginatorSource document;

		private ObservableCollection<object> items;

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

		public ObservableCollection<object> Items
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

		public InteractionReport Report
		{
			get
			{
				// Casts the first entry back to InteractionReport, so Items set directly must
				// start with that type; null or empty Items give null.
				return (Items != null && Items.Count > 0) ? ((InteractionReport)Items[0]) : null;
			}
			set
			{
				// The whole collection is replaced so the Items change notification reaches
				// bindings.
				Items = new ObservableCollection<object>
				{
					value
				};
			}
		}
	}
}
