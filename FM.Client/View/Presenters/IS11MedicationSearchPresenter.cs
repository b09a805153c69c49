/*
 * Opens the S11 medication search screen in one of several modes, each a separate method. Every
 * mode returns the same S11MedicationSearchPresenterResult, so callers read results the same way
 * whatever mode they chose. Most parameters are optional, with null, false or
 * MedicineTypeFilter.Undefined as defaults. The template modes take nullable organisation and
 * institution ids.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public interface IS11MedicationSearchPresenter
    {
        /// <summary>
        /// All five parameters are optional. importingInactiveOrNonexistentFest and the two search
        /// flags default to false.
        /// </summary>
        S11MedicationSearchPresenterResult ShowS11InNormalMode(string searchCriteria = null, bool showMedicationWarnings = false, bool searchByVaccines = false, List<LibItemInfo> currentMedications = null, bool importingInactiveOrNonexistentFest = false);
        S11MedicationSearchPresenterResult ShowS11InNoPatientMode(string title = null);
        S11MedicationSearchPresenterResult ShowS11ForDynamicReportsFilter(S11SearchType searchType, string title = null);
        S11MedicationSearchPresenterResult ShowS11InNewMedicationTemplateMode(Guid? initialOrgId, Guid? institutionId);
        S11MedicationSearchPresenterResult ShowS11InNewVaccineTemplateMode(Guid? initialOrgId, Guid? institutionId);
        /// <summary>
        /// medicationType defaults to MedicationType.ElIkkevare when the caller gives none.
        /// </summary>
        S11MedicationSearchPresenterResult ShowS11InCaveMode(string existingCaveMedicationId = null, MedicationType medicationType = MedicationType.ElIkkevare, string searchCriteria = null);
        /// <summary>
        /// ignoreLegemiddelIds here and in ShowS11ForLimitedResultSet is a list of strings, unlike
        /// the Guid id lists.
        /// </summary>
        S11MedicationSearchPresenterResult ShowS11ForHelfoPreviousTreatments(MedicineTypeFilter typeFilter = MedicineTypeFilter.Undefined, bool addFestMedFlag = false,IList<string> ignoreLegemiddelIds = null);
        S11MedicationSearchPresenterResult ShowS11InVirkestoffMode(string searchCriteria);
        S11MedicationSearchPresenterResult ShowS11InPreparationMode(string searchCriteria = null);
        /// <summary>
        /// oppfLegemiddelAndVibItemIds pairs a string id with a Guid and is required. The freetext,
        /// preparation and ignore lists default to null.
        /// </summary>
        S11MedicationSearchPresenterResult ShowS11ForLimitedResultSet(string title, List<Tuple<string, Guid>> oppfLegemiddelAndVibItemIds,
            MedicineTypeFilter medicineTypeFilter = MedicineTypeFilter.Undefined, List<Guid> freetextIds = null, IList<Guid> preparationIds = null, IList<string> ignoreLegemiddelIds = null);
        /// <summary>
        /// Unlike ShowS11InNormalMode, every parameter here is required, including
        /// currentMedications.
        /// </summary>
        S11MedicationSearchPresenterResult ShowS11ConstrainedByVirkestoffList(string medicationId, MedicationType medicationType, string originalMedicationName, bool searchVaccinations, IList<LibItemInfo> currentMedications);
    }
}
