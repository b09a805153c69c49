/*
 * Forwards medication search and lookup requests to the injected WCF search service, which is the
 * class's only state. Each method wraps exactly one service call in a lambda and gives it to a
 * ModelServiceBase helper. Methods that take a callback use ExecuteAsync, and the result reaches
 * the caller only through that IResult callback. The other methods use
 * ExecuteAsyncAndWaitForReturn and return its value directly. Several lookups turn the service's
 * return values into typed model classes by explicit casts, either on the whole result or per item
 * through LINQ Select. Every helper call passes true as its final argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Client.Model
{
    public class MedicationSearchService : ModelServiceBase, IMedicationSearchService
    {
        /// <summary>
        /// The proxy that every method calls; it is set once in the constructor and never replaced.
        /// </summary>
        private readonly IWcfMedicationSearchService service;

        public MedicationSearchService(IWcfMedicationSearchService service)
        {
            this.service = service;
        }

        /// <summary>
        /// The service call gets a fixed true as its sixth argument, so callers cannot choose that
        /// value here, and useSimpleSearch moves to the last position.
        /// </summary>
        public void Search(string searchCriteria, bool searchVaccines, Guid patientId, IList<InteractionMedication> currentMedications, bool useSimpleSearch, Guid? institutionId, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(()=> service.Search(searchCriteria, searchVaccines, patientId, currentMedications, institutionId, true, useSimpleSearch), callback, true);
        }

        public void SearchNoPatient(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchNoPatient(searchCriteria, useSimpleSearch), callback, true);
        }

        /// <summary>
        /// Returns the list from the helper rather than through a callback; maxCount is passed on
        /// unchanged, so this client applies no limit of its own.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchPreparationAndFreetext(string searchString, int maxCount)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.SearchPreparationAndFreetext(searchString, maxCount), true);
        }

        /// <summary>
        /// medicineTypeFilter and ignoreLegemiddelIds go to the service unchanged; this class does
        /// no filtering itself.
        /// </summary>
        public void SearchForMerkevareOnly(string searchCriteria, Guid patientId, MedicineTypeFilter medicineTypeFilter, IList<string> ignoreLegemiddelIds, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchForMerkevareOnly(searchCriteria, patientId, medicineTypeFilter, ignoreLegemiddelIds, useSimpleSearch), callback, true);
        }

        /// <summary>
        /// patientId is nullable here, and a null value is forwarded as it is.
        /// </summary>
        public void SearchBySameVirkestoffList(string searchCriteria, string medicationId, MedicationType medicationType, bool searchVaccines, Guid? patientId, IList<InteractionMedication> currentMedications, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchBySameVirkestoffList(searchCriteria, medicationId, medicationType, searchVaccines, patientId, currentMedications), callback, true);
        }

        public bool OutdatedFestMedicationHasAlternatives(string medicationId, MedicationType medicationType, bool isVaccine)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.OutdatedFestMedicationHasAlternatives(medicationId, medicationType, isVaccine), true);
        }

        public void SearchForCaveMedicine(string existingCaveMedicationId, MedicationType medicationType, string searchCriteria, Guid patientId, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchForCaveMedicine(existingCaveMedicationId, medicationType, searchCriteria, patientId, useSimpleSearch), callback, true);
        }

        /// <summary>
        /// Each entry of medicineOppfIds pairs a string id with a Guid; all id lists reach the
        /// service untouched.
        /// </summary>
        public void SearchUsingIds(List<Tuple<string, Guid>> medicineOppfIds, IList<Guid> freetextIds, IList<Guid> preparationIds, Guid patientId, IList<InteractionMedication> currentMedications, IList<string> ignoreLegemiddelIds, MedicineTypeFilter medicineTypeFilter, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchUsingIds(medicineOppfIds, freetextIds, preparationIds, patientId, currentMedications, ignoreLegemiddelIds, medicineTypeFilter, useSimpleSearch), callback, true);
        }

        /// <summary>
        /// The cast runs inside the lambda, so a failing conversion fails within the helper call
        /// rather than after it returns; the next three lookups work the same way for their own
        /// types.
        /// </summary>
        public OppfLegemiddelMerkevare GetOppfLegemiddelMerkevareBySearchId(string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfLegemiddelMerkevare) service.GetOppfLegemiddelMerkevareBySearchId(searchId), true);
        }

        public OppfLegemiddelpakning GetOppfLegemiddelpakningBySearchId(string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfLegemiddelpakning) service.GetOppfLegemiddelpakningBySearchId(searchId), true);
        }

        public OppfLegemiddelVirkestoff GetOppfLegemiddelvirkestoffBySearchId(string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfLegemiddelVirkestoff) service.GetOppfLegemiddelVirkestoffBySearchId(searchId), true);
        }

        public OppfVirkestoff GetOppfVirkestoffBySearchId(string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfVirkestoff) service.GetOppfVirkestoffBySearchId(searchId), true);
        }

        /// <summary>
        /// No cast here: the service result is returned as it comes.
        /// </summary>
        public FreeTextMedication GetFreeTextMedicationBySearchId(string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetFreeTextMedicationBySearchId(searchId), true);
        }

        public SearchItemDetails GetDetailsBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetDetailsBySearchId(itemType, searchId), true);
        }

        /// <summary>
        /// Select is lazy. The service call runs inside the helper, but each item's cast to Vilkar
        /// runs only when the caller enumerates the result, and again on every further enumeration.
        /// medicationInFest is true when the caller omits it.
        /// </summary>
        public IEnumerable<Vilkar> GetVilkarBySearchId(MedicineSearchResultItemType itemType, string searchId, bool medicationInFest = true)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetVilkarBySearchId(itemType, searchId, medicationInFest).Select(item => (Vilkar) item), true);
        }

        /// <summary>
        /// Same lazy per-item conversion as GetVilkarBySearchId, here to Refusjonsgruppe.
        /// </summary>
        public IEnumerable<Refusjonsgruppe> GetRefusjonsgruppeBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetRefusjonsgruppeBySearchId(itemType, searchId).Select(item => (Refusjonsgruppe) item), true);
        }

        /// <summary>
        /// The unconverted sequence is wrapped in a lazy Select before it reaches the callback, so
        /// each cast to OppfVarselSlv runs only when whoever receives the result enumerates it.
        /// </summary>
        public void GetVarslingerBySearchId(MedicineSearchResultItemType itemType, string searchId, Action<IResult<IEnumerable<OppfVarselSlv>>> callback)
        {
            ExecuteAsync(() => service.GetVarslingerBySearchId(itemType, searchId).Select(item => (OppfVarselSlv) item), callback, true);
        }

        /// <summary>
        /// Sends the current medications together with the patient and item, and returns the
        /// service's MedicationWarnings unchanged.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsBySearchId(Guid patientId, string searchId, MedicineSearchResultItemType itemType, IList<InteractionMedication> currentMedications)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetMedicationWarningsBySearchId(patientId, searchId, itemType, currentMedications), true);
        }

        public void SearchForActiveIngredients(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchForActiveIngredients(searchCriteria, useSimpleSearch), callback, true);
        }

        public void SearchForPreparationIngredient(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchForPreparationIngredient(searchCriteria, useSimpleSearch), callback, true);
        }

        public Preparation GetPreparation(string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetPreparation(searchId), true);
        }

        /// <summary>
        /// Returns the Guid the service gives for this search id.
        /// </summary>
        public Guid GetTemplateIdBySearchId(string searchId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetTemplateIdBySearchId(searchId), true);
        }
        /// <summary>
        /// Both the ingredient id list and the ATC code go to the service; the client adds no logic
        /// of its own.
        /// </summary>
        public bool GetIsDefinedAsAnticoagulant(IList<string> virkestoffIds, string atcCode)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetIsDefinedAsAnticoagulant(virkestoffIds, atcCode), true);
        }

        /// <summary>
        /// Calls the service's SearchForDynamicReportFiltering; only the plural in the name
        /// differs.
        /// </summary>
        public void SearchForDynamicReportsFiltering(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchForDynamicReportFiltering(searchCriteria, useSimpleSearch), callback, true);
        }

        /// <summary>
        /// The service takes institutionId before searchVaccines, so the arguments are passed in a
        /// different order from this method's parameters.
        /// </summary>
        public void SearchForNewTemplateMedication(string searchCriteria, bool searchVaccines, bool useSimpleSearch, Guid? institutionId, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback)
        {
            ExecuteAsync(() => service.SearchForNewTemplateMedication(searchCriteria, institutionId, searchVaccines, useSimpleSearch), callback, true);
        }
    }
}
