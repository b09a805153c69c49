/*
 * Search returns matching items and may return null. GetNames gives an allowed list with names
 * added.
 */
using System.Collections.Generic;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.WebReports.FmDataAccess
{
    public interface ISearchMedicationForReportRepository
    {
        List<MedicationSearchData> Search(string searchString);
        List<HReseptMedicationWithName> GetNames(AllowedMedications items);
    }
}
