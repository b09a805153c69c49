/*
 * Holds one VibStatus report as the only element of an observable Items collection for binding,
 * along with the paginated document built for it.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
    public class R10VibStatusReportFenbenorViewModel : ViewModelBase<R10VibStatusReportFenbenorViewModel>, IReportViewModel
    {
        private IDocumentPaginatorSource document;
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


        private ObservableCollection<object> items;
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
                // Gives null when there are no items; a first item of another type throws
                // InvalidCastException.
                return Items != null && Items.Any() ? (VibStatus)Items[0] : null;
            }
            set
            {
                // Assigning null leaves the new collection empty, so the getter returns null; each
                // assignment replaces Items with a new collection.
                var coll = new ObservableCollection<object>();
                if (value != null)
                {
                    coll.Add(value);
                }
                Items = coll;
            }
        }
    }
}
