/*
 * Medication search contract returning MedicationSearchData results. Searches run by free text, by
 * lists of medicine, free-text medication and preparation ids, or constrained by active ingredient
 * lists. Separate variants cover cave medicines, cave ATC codes, cave virkestoff, active
 * ingredients, preparation ingredients, merkevare only and all items. Several take useSimpleSearch
 * to choose the search mode.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic.Medication
{
    public interface IMedicationSearch
    {
        IEnumerable<MedicationSearchData> Search(string term, bool searchVaccines,
            bool ignoreMerkevare, bool useSimpleSearch, Guid? selectedInstitutionId);

        /// <summary>
        /// Takes a single medication id and its MedicationType instead of the virkestoff list that
        /// the next method takes.
        /// </summary>
        IEnumerable<MedicationSearchData> SearchConstrainedByVirkestoffListUsingMedicationId(string medicationId, MedicationType medicationType, 
            bool searchVaccines);

        IEnumerable<MedicationSearchData> SearchConstrainedByVirkestoffList(IEnumerable<Virkestoff> virkestoffs, bool searchVaccines);

        IEnumerable<MedicationSearchData> SearchForCaveMedicine(string searchCriteria, bool useSimpleSearch);

        IEnumerable<MedicationSearchData> SearchForActiveIngredients(string searchCriteria, bool useSimpleSearch);

        IEnumerable<MedicationSearchData> SearchUsingIds(IList<string> medicineIds, IList<Guid> freetextIds, IList<Guid> preparationIds);

        IEnumerable<MedicationSearchData> SearchForPreparationIngredient(string searchCriteria, bool useSimpleSearch);

        IEnumerable<MedicationSearchData> SearchMerkevareOnly(string searchCriteria, MedicineTypeFilter medicineTypeFilter, bool useSimpleSearch);

        IEnumerable<MedicationSearchData> SearchAll(string searchString, bool useSimpleSearch);

        IEnumerable<MedicationSearchData> SearchForCaveAtc(string atc);

        IEnumerable<MedicationSearchData> SearchForCaveVirkestoff(IEnumerable<Virkestoff> virkestoffs);
    }
}
