/*
 * Offers three fixed Legemiddelbruk options and no fetch command, so its items are only those
 * added in the constructor. Passing false for showDisplayNameWhenPopulated makes the header show
 * the selection list without DisplayName.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class BrukFilter : ItemsFilterBase<BrukFilterInfo, string>
    {
        public BrukFilter(bool isVisible, bool multipleSelection, IList<DefaultFilterItem> defaultFilterItems,bool isRequired)
            : base(I18N.S41BrukFilterHeading, isVisible, multipleSelection, isRequired, 3, false)
        {
            Name = "UsageFilter";

            AddCsItem(Legemiddelbruk.Fast, I18N.S41BrukFast, defaultFilterItems);
            AddCsItem(Legemiddelbruk.VedBehov, I18N.S41BrukBehov, defaultFilterItems);
            AddCsItem(Legemiddelbruk.Kur, I18N.S41BrukKur, defaultFilterItems);
        }

        private void AddCsItem(ICodedString cs, string display, IList<DefaultFilterItem> defaultFilterItems)
        {
            // An option starts selected only when defaultFilterItems has an entry whose FilterItem
            // equals cs.V and whose IsSelected is true. defaultFilterItems must not be null,
            // because Any is called on it.
            AddItem(new SelectableIdFilterItem(cs.V, display, display, true, SelectItem,
                defaultFilterItems.Any(x => x.FilterItem == cs.V && x.IsSelected)));
        }
    }
}
