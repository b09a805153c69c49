using System.Collections.Generic;
using VALMEBEX.Core.Repositories;
using VALMEBEX.Core.Repositories.Impl;
using VALMEBEX.Database;

namespace VALMEBEX.WebReports.FmDataAccess
{
    public interface ISearchMedicationForReportRepository
    {
        List<MedicationSearchData> Search(string searchString);
        List<HReseptMedicationWithName> GetNames(AllowedMedications items);
    }
}
