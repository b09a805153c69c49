/*
 * Exposes one VibStatus report to a WPF view by wrapping it in an object-typed Items collection,
 * with Document holding a paginated document assigned from outside.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	public class R10VibStatusReportViewModel : ViewModelBase<R10VibStatusReportViewModel>, IReportViewModel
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

		public VibStatus Report
		{
			get
			{
				// The cast means anything else placed first in Items directly throws
				// InvalidCastException here.
				return (Items != null && Items.Any()) ? ((VibStatus)Items[0]) : null;
			}
			set
			{
				ObservableCollection<object> observableCollection = new ObservableCollection<object>();
				// A null report yields an empty collection rather than a null entry, so the getter
				// then returns null through Any.
				if (value != null)
				{
					observableCollection.Add(value);
				}
				Items = observableCollection;
			}
		}
	}
}
