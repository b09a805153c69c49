/*
 * Stores one LibOnKurve record as the first and only entry of Items, together with the paginated
 * Document and a Logo image. Each property setter stores the value and calls RaisePropertyChanged
 * with the property's name. Assigning Report swaps in a new Items collection, then passes the
 * record's InstitutionLogo to BitmapConverter to produce Logo.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using VALMEBEX.Client.Framework;
using FM.Common.ClientServerApi.Printing;
using VALMEBEX.Client.ViewModel.HelperClasses;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses;

namespace VALMEBEX.Client.ViewModel
{
    public class R28UtstyrVaeskebehandlingKurveEldeMexFormReportViewModel : ViewModelBase<R28UtstyrVaeskebehandlingKurveEldeMexFormReportViewModel>, IReportViewModel
    {
        private IDocumentPaginatorSource document;
        public IDocumentPaginatorSource Document
        {
            get { return document; }
            set { document = value; RaisePropertyChanged("Document"); }
        }

        private ObservableCollection<object> items;
        public ObservableCollection<object> Items
        {
            get { return items; }
            set { items = value; RaisePropertyChanged("Items"); }
        }

        private BitmapImage logo;
        public BitmapImage Logo
        {
            get { return logo; }
            set { logo = value; RaisePropertyChanged("Logo"); }
        }

        public LibOnKurve Report
        {
            // Yields null if Items is null or empty, and otherwise the first entry cast to
            // LibOnKurve; the cast throws if that entry is another type.
            get { return (Items != null && Items.Count > 0) ? (LibOnKurve)Items[0] : null; }
            set
            {
                Items = new ObservableCollection<object> { value };
                // Setting null still produces a one-entry Items collection holding null, and Logo
                // keeps the image from the previous report.
                if (value != null)
                    Logo = BitmapConverter.ConvertDataToBitmap(value.InstitutionLogo);
            }
        }

    }
}
