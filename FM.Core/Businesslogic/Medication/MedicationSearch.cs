/*
 * Runs medication lookups against the MedicationSearchDatas and MedicationSearchTerms tables
 * through LINQ to SQL, opening a fresh data context per call and materializing results with ToList
 * before it is disposed. Free-text searches first build a deferred query of term ids from LIKE
 * patterns (MakeLike, MakeSimpleLike, GetTermIds), which is then embedded as a subquery that
 * filters data rows by Id. Most searches also limit rows to shared ones or those owned by the
 * current user, and to shared ones or those of the current institution. Virkestoff-based searches
 * compare a precomputed hash from VirkestoffHasher instead of text.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;
using Virkestoff = FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff;

namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// Every public method returns a detached list, so callers may enumerate it after the data
    /// context is gone.
    /// </summary>
    public class MedicationSearch : IMedicationSearch
    {
        /// <summary>
        /// Substring looked for in a row's Flags, either inside a "%Vaccine;%" LIKE pattern in SQL
        /// or through string.Contains in memory.
        /// </summary>
        private const string VaccineFlag = "Vaccine;";

        private readonly IDataContextProvider dataContextProvider;

        private readonly IUserInformation userInformation;

        private readonly IInstitutionInformation institutionInformation;

        /// <summary>
        /// Dependencies are stored only; nothing is queried until a search method runs.
        /// </summary>
        public MedicationSearch(IDataContextProvider dataContextProvider, IUserInformation userInformation, IInstitutionInformation institutionInformation)
        {
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
            this.institutionInformation = institutionInformation;
        }

        /// <summary>
        /// Produces a contains-style pattern in which each run of spaces becomes a wildcard, so "a
        /// b " trims to "a  b" and becomes "%a%b%", matching the words in that order with anything
        /// between them. A null argument throws on Trim.
        /// </summary>
        private string MakeLike(string searchString)
        {
            var regEx = new Regex("[ ]{1,}", RegexOptions.None);
            return "%" + regEx.Replace(searchString.Trim(), "%") + "%";
        }

        /// <summary>
        /// Prefix pattern with no trimming, so "para" becomes "para%" and leading spaces stay
        /// significant.
        /// </summary>
        private string MakeSimpleLike(string searchString)
        {
            return searchString + "%";
        }

        /// <summary>
        /// Returns either only vaccine rows or only non-vaccine rows depending on searchVaccines;
        /// ignoreMerkevare is applied only on the non-vaccine path.
        /// </summary>
        public IEnumerable<MedicationSearchData> Search(string searchString, bool searchVaccines, bool ignoreMerkevare, bool useSimpleSearch, Guid? selectedInstitutionId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // The current institution takes precedence and the caller's selectedInstitutionId
                // is used only when there is none; if both are null the institution condition is
                // skipped entirely.
                var institutionId = GetInstitutionId() ?? selectedInstitutionId;
                // terms is still an unexecuted query here, so it becomes a SQL subquery inside the
                // item query instead of a separate round trip.
                var terms = GetTermIds(db, searchString, useSimpleSearch);
                var vaccineLike = string.Format("%{0}%", VaccineFlag);

                if (searchVaccines)
                {
                    // Rows must match a term id, carry the vaccine flag, not be item type 83, be
                    // shared or the current user's, and be shared or the resolved institution's.
                    var searchVaccineResults = (from item in db.MedicationSearchDatas
                                                where terms.Contains(item.Id)
                                                      && SqlMethods.Like(item.Flags, vaccineLike)
                                                      && ((int)item.ItemType != 83)
                                                      && ((item.ItemUserId == null || (item.ItemUserId == userInformation.UserId))
                                                          && (!institutionId.HasValue || item.InstitutionId == null || (item.InstitutionId == institutionId)))
                                                select item).Distinct();
                    // ToList must run inside the using block; returning the deferred query would
                    // enumerate against a disposed context.
                    return searchVaccineResults.ToList();
                }

                // Same visibility rules as the vaccine branch but with the vaccine flag excluded.
                var searchOtherResults = (from item in db.MedicationSearchDatas
                                          where terms.Contains(item.Id)
                                                && !SqlMethods.Like(item.Flags, vaccineLike)
                                                && ((int)item.ItemType != 83)
                                                && ((item.ItemUserId == null || (item.ItemUserId == userInformation.UserId))
                                                    && (!institutionId.HasValue || item.InstitutionId == null || (item.InstitutionId == institutionId)))
                                          select item).Distinct();

                if (ignoreMerkevare)
                {
                    // Composed before ToList, so the extra type 77 exclusion is still translated
                    // into the same SQL statement.
                    searchOtherResults = searchOtherResults.Where(x => ((int)x.ItemType != 77));
                }
                
                return searchOtherResults.ToList();
            }
        }

        /// <summary>
        /// In full mode a data row qualifies when its term contains every whitespace-separated
        /// word; in simple mode the whole string must be a prefix of the term.
        /// </summary>
        private IEnumerable<string> GetTermIds(FmDataContextBase db, string searchString, bool useSimpleSearch)
        {
            if (!useSimpleSearch)
            {
                // leading and tailing comma, space and more spaces are not allowed!
                searchString = searchString.Replace(",", " ");
                // Pattern for the whole phrase, used only by the fallback in the return below.
                var like = MakeLike(searchString);
                // Example: "abc, 500" becomes "abc  500" after the comma replacement and splits
                // into "abc" and "500"; popping order reverses them, which does not matter because
                // the filters are combined with AND.
                var terms = new Stack<string>(Regex.Split(searchString.Trim(), @"\s+"));

                IQueryable<MedicationSearchTerm> matchingSearchTerms = null;
                // Each pass narrows the previous query, so the example yields Term LIKE '%500%'
                // AND Term LIKE '%abc%'.
                while (terms.Any())
                {
                    var sLike = MakeLike(terms.Pop().Trim());
                    matchingSearchTerms = matchingSearchTerms != null ?
                                matchingSearchTerms.Where(t => SqlMethods.Like(t.Term, sLike)) :
                                       db.MedicationSearchTerms.Where(t => SqlMethods.Like(t.Term, sLike));
                }

                return matchingSearchTerms != null ? matchingSearchTerms.Select(t => t.Id) : db.MedicationSearchTerms.Where(term => SqlMethods.Like(term.Term, like)).Select(term => term.Id);
            }
            else
            {
                // No comma or space handling here, so "abc 500" must appear literally at the start
                // of the term.
                var like = MakeSimpleLike(searchString);
                return db.MedicationSearchTerms.Where(term => SqlMethods.Like(term.Term, like)).Select(term => term.Id);
            }
        }

        /// <summary>
        /// Unlike Search, only shared rows (ItemUserId null) are returned, types 83 and 77 are both
        /// excluded, and no vaccine filtering is applied.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchAll(string searchString, bool useSimpleSearch)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Only the current institution is used; with none, rows of all institutions are
                // included.
                var institutionId = GetInstitutionId();
                var terms = GetTermIds(db, searchString, useSimpleSearch);

                return (from item in db.MedicationSearchDatas
                        where terms.Contains(item.Id)
                              && ((int)item.ItemType != 83)
                              && ((int)item.ItemType != 77)
                              && item.ItemUserId == null
                              && (!institutionId.HasValue || item.InstitutionId == null || (item.InstitutionId == institutionId))
                        select item).Distinct().ToList();
            }
        }

        /// <summary>
        /// Looks up the Virkestoff hash of one visible item and then finds other items sharing that
        /// hash.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchConstrainedByVirkestoffListUsingMedicationId(string medicationId, MedicationType medicationType, bool searchVaccines)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var institutionId = GetInstitutionId();

                // FirstOrDefault yields null when no visible row matches the id and type, which
                // makes the follow-up search return an empty list.
                var virkestoffHash = (from item in db.MedicationSearchDatas
                                      where item.ItemId == medicationId
                                            && item.ItemType == MedicationTypeConverter.ToChar(medicationType)
                                             && ((item.ItemUserId == null || (item.ItemUserId == userInformation.UserId))
                                            && (!institutionId.HasValue || item.InstitutionId == null || (item.InstitutionId == institutionId)))
                                      select item.VirkestoffsHash).FirstOrDefault();
                // The helper opens its own second data context while this one is still open.
                return SearchConstrainedByVirkestoffListUsingListHash(virkestoffHash, searchVaccines);
            }
        }

        public IEnumerable<MedicationSearchData> SearchConstrainedByVirkestoffList(IEnumerable<Virkestoff> virkestoffs, bool searchVaccines)
        {
            // The list is reduced to the same hash form stored in VirkestoffsHash, so matching is
            // a single equality test.
            var virkestoffHash = VirkestoffHasher.PrepareAndHash(virkestoffs);
            return SearchConstrainedByVirkestoffListUsingListHash(virkestoffHash, searchVaccines);
        }

        /// <summary>
        /// Searches only item types 83 and 77, without user, institution or vaccine restrictions.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchForCaveMedicine(string searchCriteria, bool useSimpleSearch)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Unlike Search, multiple words become one ordered pattern through MakeLike rather
                // than an independent filter per word.
                var like = useSimpleSearch ? MakeSimpleLike(searchCriteria) : MakeLike(searchCriteria);
                var terms = db.MedicationSearchTerms.Where(term => SqlMethods.Like(term.Term, like)).Select(term => term.Id);

                return (from item in db.MedicationSearchDatas
                        where terms.Contains(item.Id) && (((int)item.ItemType == 83) || ((int)item.ItemType == 77))
                        select item).Distinct().ToList();
            }
        }

        /// <summary>
        /// Exact ATC equality on type 77 rows only; no wildcards are added.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchForCaveAtc(string atc)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                return (from item in db.MedicationSearchDatas
                        where  item.Atc == atc 
                        && (int)item.ItemType == 77
                        select item).Distinct().ToList();
            }
        }

        public IEnumerable<MedicationSearchData> SearchForCaveVirkestoff(IEnumerable<Virkestoff> virkestoffs)
        {
            // Hashing happens before the context is opened, so an exception from the hasher leaves
            // nothing to dispose.
            var hash = VirkestoffHasher.PrepareAndHash(virkestoffs);
            using (var db = dataContextProvider.GetNewDataContext())
            {
                return (from item in db.MedicationSearchDatas
                        where item.VirkestoffsHash == hash 
                        && (int)item.ItemType == 77
                        select item).Distinct().ToList();
            }
        }

        /// <summary>
        /// Restricted to item type 83 rows and, like the other cave searches, applies no user or
        /// institution filter.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchForActiveIngredients(string searchCriteria, bool useSimpleSearch)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var like = useSimpleSearch ? MakeSimpleLike(searchCriteria) : MakeLike(searchCriteria);
                var terms = db.MedicationSearchTerms.Where(term => SqlMethods.Like(term.Term, like)).Select(term => term.Id);

                return (from item in db.MedicationSearchDatas
                        where terms.Contains(item.Id) && ((int)item.ItemType == 83)
                        select item).Distinct().ToList();
            }
        }

        /// <summary>
        /// Matches on ItemId rather than on the term-linked Id, excluding type 84 and vaccine rows;
        /// medicineIds must not be null because ToArray is called on it directly.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchUsingIds(IList<string> medicineIds, IList<Guid> freetextIds, IList<Guid> preparationIds)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var vaccineLike = string.Format("%{0}%", VaccineFlag);

                var ids = medicineIds.ToArray();

                if (freetextIds != null && freetextIds.Any())
                {
                    // Guids are turned into strings with the default hyphenated format, so stored
                    // ItemId values must use that form to match.
                    ids = ids.Concat(freetextIds.ToList().ConvertAll(id => id.ToString())).ToArray();
                }

                if (preparationIds != null && preparationIds.Any())
                {
                    ids = ids.Concat(preparationIds.ToList().ConvertAll(id => id.ToString())).ToArray();
                }
                // ids.Contains on a local array is translated into a SQL IN list with one
                // parameter per id.
                return db.MedicationSearchDatas.Where(item => ids.Contains(item.ItemId) && ((int)item.ItemType != 84) && !SqlMethods.Like(item.Flags, vaccineLike)).ToList();
            }
        }

        /// <summary>
        /// Excludes vaccine rows but accepts every item type, subject to the usual user and
        /// institution visibility.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchForPreparationIngredient(string searchCriteria, bool useSimpleSearch)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var institutionId = GetInstitutionId();
                var like = useSimpleSearch ? MakeSimpleLike(searchCriteria) : MakeLike(searchCriteria);
                var vaccineLike = string.Format("%{0}%", VaccineFlag);
                var terms = db.MedicationSearchTerms.Where(term => SqlMethods.Like(term.Term, like)).Select(term => term.Id);
                return db.MedicationSearchDatas.Where(item => terms.Contains(item.Id) && !SqlMethods.Like(item.Flags, vaccineLike)
                    && ((item.ItemUserId == null || (item.ItemUserId == userInformation.UserId))
                       && (!institutionId.HasValue || item.InstitutionId == null || (item.InstitutionId == institutionId)))).Distinct().ToList();
            }
        }



        /// <summary>
        /// Keeps item types 77, 70 and 66 with a non-empty Atc, then optionally splits by whether
        /// Opioidsoknad is set.
        /// </summary>
        public IEnumerable<MedicationSearchData> SearchMerkevareOnly(string searchCriteria, MedicineTypeFilter medicineTypeFilter, bool useSimpleSearch)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var institutionId = GetInstitutionId();
                var like = useSimpleSearch ? MakeSimpleLike(searchCriteria) : MakeLike(searchCriteria);
                var terms = db.MedicationSearchTerms.Where(term => SqlMethods.Like(term.Term, like)).Select(term => term.Id);
                var resultsQuery =
                    db.MedicationSearchDatas.Where(
                        item =>
                            terms.Contains(item.Id) && item.Atc != string.Empty && ((int) item.ItemType == 77 || (int) item.ItemType == 70 || (int) item.ItemType == 66) &&
                            (item.ItemUserId == null || item.ItemUserId == userInformation.UserId) && (!institutionId.HasValue || item.InstitutionId == null || item.InstitutionId == institutionId));
                // Others and Opioids add their filter and then jump to All so Distinct and ToList
                // are applied in one place; enum values outside these three throw.
                switch (medicineTypeFilter)
                {
                    case MedicineTypeFilter.Others:
                        resultsQuery = resultsQuery.Where(x => x.Opioidsoknad == null);
                        goto case MedicineTypeFilter.All;
                    case MedicineTypeFilter.Opioids:
                        resultsQuery = resultsQuery.Where(x => (x.Opioidsoknad != null));
                        goto case MedicineTypeFilter.All;
                    case MedicineTypeFilter.All:
                        return resultsQuery.Distinct().ToList();
                    default:
                        throw new ArgumentOutOfRangeException("medicineTypeFilter", medicineTypeFilter, null);
                }
            }
        }


        /// <summary>
        /// Excludes item types 77 and 84 in SQL and then applies the vaccine and type 'S' filters
        /// through the helper below.
        /// </summary>
        private IEnumerable<MedicationSearchData> SearchConstrainedByVirkestoffListUsingListHash(string virkestoffHash, bool searchVaccines)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var institutionId = GetInstitutionId();

                // A null, empty or whitespace hash returns an empty list without querying.
                if (!string.IsNullOrWhiteSpace(virkestoffHash))
                {
                    var items = (from item in db.MedicationSearchDatas
                                 where (item.VirkestoffsHash == virkestoffHash)
                                       && ((item.ItemUserId == null || (item.ItemUserId == userInformation.UserId))
                                       && (!institutionId.HasValue || item.InstitutionId == null || (item.InstitutionId == institutionId)))
                                       && ((int)item.ItemType != 77) && ((int)item.ItemType != 84)
                                 select item).Distinct();

                    // items is passed as IEnumerable, so the helper's Where runs in memory over
                    // rows already fetched; ToList forces that while the context is still open.
                    return FilterVaccinesAndVirkestoffs(searchVaccines, items).ToList();
                }
                else
                {
                    // A fresh list is returned so callers always receive a non-null sequence.
                    var results = new List<MedicationSearchData>();
                    return results;
                }
            }
        }

        /// <summary>
        /// Keeps vaccine-flagged rows when searchVaccines is true and unflagged rows otherwise, and
        /// drops type 'S' rows in both cases.
        /// </summary>
        private IEnumerable<MedicationSearchData> FilterVaccinesAndVirkestoffs(bool searchVaccines, IEnumerable<MedicationSearchData> items)
        {
            return items.Where(
                item =>
                    (searchVaccines && item.Flags.Contains(VaccineFlag) ||
                     !searchVaccines && !item.Flags.Contains(VaccineFlag)) && item.ItemType != 'S');
        }

        /// <summary>
        /// Returns null when no current institution is set, which the queries treat as "no
        /// institution restriction".
        /// </summary>
        private Guid? GetInstitutionId()
        {
            var institution = institutionInformation.GetCurrentInstitution();
            return institution == null ? (Guid?)null : institution.InstitutionId;
        }
    }
}
