/*
 * Provides a doctor filter for reports. The constructor adds one fixed sticky entry, and the fetch
 * command opens a prescriber search and adds the chosen doctor to the base item list, where it is
 * kept sorted by name after the sticky entry.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class MultidoseAnsvarligLegeFilter : ItemsFilterBase<MultidoseAnsvarligLegeFilterInfo, string>
    {
        private readonly Client.View.Presenters.IS17SearchInHerPresenter searchInHerPresenter;

        /// <summary>
        /// The header limit of 10 passed to the base lists up to ten selected doctors by short name
        /// before it switches to a count.
        /// </summary>
        public MultidoseAnsvarligLegeFilter(Client.View.Presenters.IS17SearchInHerPresenter searchInHerPresenter, bool isVisible, bool multipleSelection, bool isRequired)
            : base(I18N.S41LibansvarligLegeFilterHeading, isVisible, multipleSelection, isRequired, 10)
        {
            this.searchInHerPresenter = searchInHerPresenter;
            
            Name = "MultidoseAnsvarligLegeFilter";

            CommandHeader = I18N.S41LibAnsvarligLegeFilterAdd;
            FetchCommand = new ActionCommand(FetchDoctor);
            CanPopulate = true;

            // This sticky "no responsible doctor" item gets SelectItem, while fetched doctors get
            // none.
            AddItem(new SelectableIdFilterItem("NoMultidoseAnsvarligLegeId", I18N.S41PatientWithoutLibAnsvarlig, null, true, SelectItem));
        }

        private void FetchDoctor()
        {
            // CanPopulate is cleared while the search dialog runs and restored in finally, even if
            // the search throws.
            CanPopulate = false;
            try
            {
                var libansvarligLege = searchInHerPresenter.SearchForPrescriber(true);
                // A null result or one without an Id adds nothing, and a doctor whose Hpr is
                // already listed is ignored by AddItem.
                if (libansvarligLege is {Id: { }})
                {
                    // Items are keyed by Hpr after checking Id. Initials are used as the short
                    // name in the header.
                    AddItem(new SelectableIdFilterItem(libansvarligLege.Hpr, libansvarligLege.Name,
                        libansvarligLege.Initials, false, null));
                }
            }
            finally
            {
                CanPopulate = true;
            }
        }
    }
}
