/*
 * Collects codes picked through a coded-value search presenter and sends only the shortest
 * covering prefixes of the selection. FetchAtcCode passes the current items to the presenter and
 * adds the returned code through the base AddItem. CanPopulate stays false while the search is
 * open and is restored in the finally block even if the presenter throws.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class AtcFilter : ItemsFilterBase<AtcFilterInfo, string>
    {
        private readonly Client.View.Presenters.IS46CodedValueSearchPresenter codedValueSearchPresenter;

        public AtcFilter(Client.View.Presenters.IS46CodedValueSearchPresenter codedValueSearchPresenter, bool isVisible, bool multipleSelection, bool isRequired)
            : base(I18N.S41AtcFilterHeading, isVisible, multipleSelection, isRequired, 3)
        {
            this.codedValueSearchPresenter = codedValueSearchPresenter;
            
            Name = "AtcFilter";

            CommandHeader = I18N.S41AtcFilterAdd;
            FetchCommand = new ActionCommand(FetchAtcCode);
            CanPopulate = true;
        }

        private void FetchAtcCode()
        {
            CanPopulate = false;
            try
            {
                var atc = codedValueSearchPresenter.SelectAtc(new System.Collections.ObjectModel.ObservableCollection<FM.Common.DataModel.CodedValue>(Items.Select(i => new FM.Common.DataModel.CodedValue { V = i.Id, DN = i.Name })));
                // A null result or a blank V adds nothing, and an Id already listed is ignored by
                // AddItem.
                if (atc != null && !string.IsNullOrWhiteSpace(atc.V))
                {
                    // The item's Id and short name are V, and its Name is V and DN joined by a
                    // space.
                    AddItem(new SelectableIdFilterItem(atc.V, string.Format("{0} {1}", atc.V, atc.DN), atc.V, false, SelectItem));
                }
            }
            finally
            {
                CanPopulate = true;
            }

        }

        public override AtcFilterInfo GetFilterInfo()
        {
            AtcFilterInfo filterInfo = new AtcFilterInfo();
            // With nothing selected, the new AtcFilterInfo is returned with Ids as that type
            // initializes them, not null as in the base class.
            if (IsPopulated)
            {
                List<string> atcsToSort = Items.Where(i => i.IsSelected).Select(i => i.Id).OrderBy(s=>s.Length).ToList();
                List<string> actualCodes = new List<string>();
                // Each pass keeps the shortest remaining code and removes every code that starts
                // with it, itself included, so the list shrinks each time. Example: N02BE01, N02
                // and A10 sort to N02, A10, N02BE01; N02 removes itself and N02BE01, then A10 is
                // kept, giving N02 and A10.
                while (atcsToSort.Count > 0)
                {
                    actualCodes.Add(atcsToSort.First());
                    atcsToSort.RemoveAll(s => s.StartsWith(actualCodes.Last()));
                }
                filterInfo = new AtcFilterInfo { Ids = actualCodes };
            }
            return filterInfo;
        }
    }
}
