/*
 * Report view model that exposes a paginated document and one mini-dosette form, both as bindable
 * properties that notify on change.
 */
using FM.Client.Framework;
namespace FM.Client.ViewModel
{
	// ReSharper disable once InconsistentNaming
	public class R22MiniDosetteReportViewModel : ViewModelBase<R22MiniDosetteReportViewModel>, FM.Client.Framework.IReportViewModel
	{
		private System.Windows.Documents.IDocumentPaginatorSource document;
		public System.Windows.Documents.IDocumentPaginatorSource Document
		{
			get { return document; }
			set { document = value; RaisePropertyChanged(x => x.Document); }
		}

		private System.Collections.ObjectModel.ObservableCollection<object> items;
		public System.Collections.ObjectModel.ObservableCollection<object> Items
		{
			get { return items; }
			set { items = value; RaisePropertyChanged(x => x.Items); }
		}

		/// <summary>
		/// Report wraps Items. Get returns Items[0] cast to MiniDosetteForm, or null if Items is
		/// null or has no elements. Set replaces Items with a new collection holding just the
		/// value, so assigning null gives one null element and reads back as null.
		/// </summary>
		public VALMEBEX.Common.DataModel.MiniDosetteForm Report
		{
			get
			{
				return Items != null && Items.Count > 0 ? (VALMEBEX.Common.DataModel.MiniDosetteForm)Items[0] : null;
			}
			set
			{
				Items = new System.Collections.ObjectModel.ObservableCollection<object> { value };
			}
		}
	}
}
