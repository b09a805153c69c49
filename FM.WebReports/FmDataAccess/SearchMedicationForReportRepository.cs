/*
 * Serves medicine lookups for the report form: Search finds medicines by name prefix, and GetNames
 * turns the chosen ids into typed, named entries. Each call opens a RequestScope and a new data
 * context and materializes its result before the context is disposed.
 */
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.WebReports.Models;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;

namespace FM.WebReports.FmDataAccess
{
    public class SearchMedicationForReportRepository : ISearchMedicationForReportRepository
    {
        private const string VaccineFlag = "Vaccine;";
        private readonly IServiceLocator locator;


        public SearchMedicationForReportRepository(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public List<MedicationSearchData> Search(string searchString)
        {
            using (new RequestScope())
            {
                using (var context = this.locator.Get<IDataContextProvider>().GetNewDataContext())
                {
                    // Prefix match; for example, "para" becomes "para%" and matches terms that
                    // start with it.
                    string like = searchString + "%";
                    string vaccineLike = string.Format("%{0}%", VaccineFlag);
                    // The terms query stays unexecuted, so the Contains below becomes a subquery
                    // in the same SQL statement.
                    var terms = context.MedicationSearchTerms.Where(term => SqlMethods.Like(term.Term, like)).Select(term => term.Id);
                    // Rows whose Flags contain "Vaccine;" anywhere are excluded, and only item
                    // types V and M are kept.
                    return context.MedicationSearchDatas.Where(item => terms.Contains(item.Id) && !SqlMethods.Like(item.Flags, vaccineLike) && (item.ItemType == 'V' || item.ItemType == 'M')).Distinct().ToList();
                }
            }
        }

        public List<HReseptMedicationWithName> GetNames(AllowedMedications items)
        {
            using (new RequestScope())
            {
                var ids = items.AllowedMedication.Select(x => x.Id);
                using (var context = this.locator.Get<IDataContextProvider>().GetNewDataContext())
                {
                    // Unlike Search, this matches on ItemId rather than on Id.
                    return context.MedicationSearchDatas.Where(item => ids.Contains(item.ItemId)).Distinct().Select(x => new HReseptMedicationWithName(
                        HReseptMedicationTypeConverter.FromChar(x.ItemType),
                        x.ItemId,
                        x.NameFormStrength)).ToList();
                }
            }
        }
    }
}
