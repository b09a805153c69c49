/*
 * Keeps mixed combo-box entries in one observable list for binding, while KortdoseList filters out
 * everything except real S15KortdoseItem entries.
 */
namespace FM.Client.ViewModel.HelperClasses.S15
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    public class KortdoseListWrapper : ObservableCollection<S15KortdoseComboboxItem>
    {
        public KortdoseListWrapper()
        {
        }

        public KortdoseListWrapper(IEnumerable<S15KortdoseComboboxItem> list) : base (list)
        {
            
        }
    
        /// <summary>
        /// Filtered again on every read, so it always matches the collection's current contents.
        /// </summary>
        public IEnumerable<S15KortdoseItem> KortdoseList
        {
            get { return this.OfType<S15KortdoseItem>(); }
        }
    }
}
