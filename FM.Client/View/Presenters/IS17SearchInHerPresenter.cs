/*
 * Search entry points that return an IArItem, except SearchForPrescriber, which returns a
 * Prescriber. Search terms default to null. One SearchForInstitutedBy overload picks its start
 * from an InitialSearchType nested in S17SearchInHerPresenter.
 */
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS17SearchInHerPresenter
    {
        /*
         * Searches for physicians or Responsible orgs/users
         */
        IArItem SearchForInstitutedBy(string searchTerm = null, bool searchedTypeIsPerson = true, bool canIncludeInactiveItems = true);
        IArItem SearchForInstitutedBy(S17SearchInHerPresenter.InitialSearchType searchType, string searchTerm = null);
        /*
         * Searches for Prescribers or extended prescribers
         */
        IArItem SearchFor3Rekvirent(string searchTerm = null);
        IArItem SearchForPlo();
        /// <summary>
        /// Takes only the includeBandasjister flag, with no search term.
        /// </summary>
        IArItem SearchForFaxReseptRecipient(bool includeBandasjister);
        Prescriber SearchForPrescriber(bool searchLocalOnly, string searchTerm = null);
    }
}
