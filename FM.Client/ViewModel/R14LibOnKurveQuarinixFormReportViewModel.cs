/*
 * Exposes one LibOnKurve report to a WPF view for the Quarinix form. Setting Report puts it in a
 * one-item object-typed Items collection and, for a non-null report, converts its InstitutionLogo
 * data into the Logo bitmap. Each setter raises its change notification so bindings refresh.
 */
using System.Collections.ObjectModel;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	public class R14LibOnKurveQuarinixFormReportViewModel : ViewModelBase<R14LibOnKurveQuarinixFormReportViewModel>, IReportViewModel
	{
		private IDocumentPaginatorSource document;

		private ObservableCollection<object> items;

		private BitmapImage logo;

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

		public BitmapImage Logo
		{
			get
			{
				return logo;
			}
			set
			{
				logo = value;
				RaisePropertyChanged("Logo");
			}
		}

		public LibOnKurve Report
		{
			get
			{
				// Casts the first entry back to LibOnKurve; null or empty Items give null.
				return (Items != null && Items.Count > 0) ? ((LibOnKurve)Items[0]) : null;
			}
			set
			{
				Items = new ObservableCollection<object>
				{
					value
				};
				// Logo is only refreshed for a non-null report, so a null one leaves the previous
				// bitmap in place.
				if (value != null)
				{
					Logo = BitmapConverter.ConvertDataToBitmap(value.InstitutionLogo);
				}
			}
		}
	}
}
