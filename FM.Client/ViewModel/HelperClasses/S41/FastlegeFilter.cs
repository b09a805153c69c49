/*
 * Holds one fixed NoFastlegeId item plus prescribers chosen through a HER search presenter, with a
 * display limit of 10. FetchDoctor disables CanPopulate during the search and re-enables it in
 * finally.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class FastlegeFilter : ItemsFilterBase<FastlegeFilterInfo, string>
    {
        private readonly Client.View.Presenters.IS17SearchInHerPresenter searchInHerPresenter;

        public FastlegeFilter(Client.View.Presenters.IS17SearchInHerPresenter searchInHerPresenter, bool isVisible, bool multipleSelection, bool isRequired)
            : base(I18N.S41FastlegeFilterHeading, isVisible, multipleSelection, isRequired, 10)
        {
            this.searchInHerPresenter = searchInHerPresenter;
            
            Name = "FastlegeFilter";

            CommandHeader = I18N.S41FastlegeFilterAdd;
            FetchCommand = new ActionCommand(FetchDoctor);
            CanPopulate = true;

            // Added while Items is still empty, so AddItem appends it without ordering. It has no
            // select callback.
            AddItem(new SelectableIdFilterItem("NoFastlegeId", I18N.S41PatientWithoutFastlege, null, true, null));
        }

        private void FetchDoctor()
        {
            CanPopulate = false;
            try
            {
                var fastlege = searchInHerPresenter.SearchForPrescriber(true);
                // The result must be non-null with a non-null Id, but the item is keyed by Hpr, so
                // a prescriber whose Hpr is already listed is skipped by AddItem.
                if (fastlege is {Id: { }})
                {
                    AddItem(new SelectableIdFilterItem(fastlege.Hpr, fastlege.Name,
                        fastlege.Initials, false, SelectItem));
                }
            }
            finally
            {
                CanPopulate = true;
            }
        }
    }
}
