/*
 * A patient filter whose items are prescribers: it starts with one preselected entry for patients
 * without a responsible doctor, and its fetch command adds prescribers picked through the search
 * presenter, keyed by their Hpr value.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    /// <summary>
    /// Filter patients on the doctor responsible for their medication
    /// </summary>
    public class LibAnsvarligLegeFilter : ItemsFilterBase<LibAnsvarligLegeFilterInfo, string>
    {
        private readonly IS17SearchInHerPresenter searchInHerPresenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="LibAnsvarligLegeFilter" /> class.
        /// </summary>
        public LibAnsvarligLegeFilter(IS17SearchInHerPresenter searchInHerPresenter, bool isVisible,
            bool multipleSelection, bool isRequired) : base(I18N.S41LibansvarligLegeFilterHeading, isVisible,
            multipleSelection, isRequired, 10, true)
        {
            this.searchInHerPresenter = searchInHerPresenter;

            Name = "LibAnsvarligLegeFilter";

            CommandHeader = I18N.S41LibAnsvarligLegeFilterAdd;
            FetchCommand = new ActionCommand(FetchDoctor);

            CanPopulate = true;

            // Unlike fetched doctors, this entry passes null where they pass Initials, and it
            // hooks SelectItem to run when it becomes true.
            AddItem(new SelectableIdFilterItem("NoLibAnsvarligLegeId", I18N.S41PatientWithoutLibAnsvarlig, null,
                    selected: true, actionOnTrue: SelectItem));
        }

        private void FetchDoctor()
        {
            // CanPopulate is cleared while the search runs and restored in finally, so an
            // exception from the search still leaves it true.
            CanPopulate = false;

            try
            {
                var prescriber = searchInHerPresenter.SearchForPrescriber(searchLocalOnly: true);

                // A null result or a prescriber without an Id adds nothing.
                if (prescriber != null && prescriber.Id.HasValue)
                {
                    AddItem(new SelectableIdFilterItem(prescriber.Hpr, prescriber.Name, prescriber.Initials));
                }
            }
            finally
            {
                CanPopulate = true;
            }
        }
    }
}
