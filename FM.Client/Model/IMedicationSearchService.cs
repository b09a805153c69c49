/*
 * Searches medicines and related items, then fetches details for a chosen result. Most searches
 * return MedicineSearchResultItem lists through callbacks and differ in scope: general,
 * Merkevare-only, same Virkestoff list, Cave medicine, by id lists, active or preparation
 * ingredients, new template medication, no patient, and dynamic reports filtering. A result's
 * searchId then feeds the BySearchId calls, which return typed Oppf records, free text, details,
 * Vilkar, Refusjonsgruppe or warnings. Those calls mostly block.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Client.Model
{
    public interface IMedicationSearchService
    {
        /// <summary>
        /// institutionId is nullable while patientId is not, so this search always names a patient.
        /// </summary>
        void Search(string searchCriteria, bool searchVaccines, Guid patientId, IList<InteractionMedication> currentMedications, bool useSimpleSearch, Guid? institutionId, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);
        /// <summary>
        /// ignoreLegemiddelIds and medicineTypeFilter are also taken by SearchUsingIds, so both
        /// entry points accept the same narrowing inputs.
        /// </summary>
        void SearchForMerkevareOnly(string searchCriteria, Guid patientId, MedicineTypeFilter medicineTypeFilter, IList<string> ignoreLegemiddelIds, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);

        /// <summary>
        /// patientId is nullable here, unlike in Search, so this search can run without a patient.
        /// </summary>
        void SearchBySameVirkestoffList(string searchCriteria, string medicationId, MedicationType medicationType, bool searchVaccines, Guid? patientId, IList<InteractionMedication> currentMedications, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);

        /// <summary>
        /// Takes no current medications, unlike Search and SearchUsingIds.
        /// </summary>
        void SearchForCaveMedicine(string existingCaveMedicationId, MedicationType medicationType, string searchCriteria, Guid patientId, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);

        /// <summary>
        /// Each string id is paired with a Guid in medicineOppfAndVibItemIds, while free-text and
        /// preparation ids arrive as separate Guid lists.
        /// </summary>
        void SearchUsingIds(List<Tuple<string, Guid>> medicineOppfAndVibItemIds, IList<Guid> freetextIds, IList<Guid> preparationIds, Guid patientId,
            IList<InteractionMedication> currentMedications, IList<string> ignoreLegemiddelIds, MedicineTypeFilter medicineTypeFilter, bool useSimpleSearch, // FREETEXT-ID: CaveFreetext|ReimbursementSLV|Treatment|Preparation|Template
            Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);

        /// <summary>
        /// Each typed getter here takes only a searchId, with no item type, so the caller must pick
        /// the one matching the result's kind.
        /// </summary>
        OppfLegemiddelMerkevare GetOppfLegemiddelMerkevareBySearchId(string searchId);
        OppfLegemiddelpakning GetOppfLegemiddelpakningBySearchId(string searchId);
        OppfLegemiddelVirkestoff GetOppfLegemiddelvirkestoffBySearchId(string searchId);
        OppfVirkestoff GetOppfVirkestoffBySearchId(string searchId);
        FreeTextMedication GetFreeTextMedicationBySearchId(string searchId);
        /// <summary>
        /// This getter and the Vilkar, Refusjonsgruppe and Varslinger getters take the
        /// MedicineSearchResultItemType alongside the id, unlike the typed getters above.
        /// </summary>
        SearchItemDetails GetDetailsBySearchId(MedicineSearchResultItemType itemType, string searchId);
        /// <summary>
        /// medicationInFest defaults to true when omitted.
        /// </summary>
        IEnumerable<Vilkar> GetVilkarBySearchId(MedicineSearchResultItemType itemType, string searchId, bool medicationInFest = true);
        IEnumerable<Refusjonsgruppe> GetRefusjonsgruppeBySearchId(MedicineSearchResultItemType itemType, string searchId);
        /// <summary>
        /// The only BySearchId getter that uses a callback; it yields OppfVarselSlv items.
        /// </summary>
        void GetVarslingerBySearchId(MedicineSearchResultItemType itemType, string searchId, Action<IResult<IEnumerable<OppfVarselSlv>>> callback);

        /// <summary>
        /// Blocking, and needs the patient and current medications as well as the id and item type.
        /// </summary>
        MedicationWarnings GetMedicationWarningsBySearchId(Guid patientId, string searchId, MedicineSearchResultItemType itemType, IList<InteractionMedication> currentMedications);


        void SearchForActiveIngredients(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);
        void SearchForPreparationIngredient(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);

        Preparation GetPreparation(string searchId);
        /// <summary>
        /// Template lookup is also keyed on searchId and returns a Guid.
        /// </summary>
        Guid GetTemplateIdBySearchId(string searchId);
        void SearchForNewTemplateMedication(string searchCriteria, bool searchVaccines, bool useSimpleSearch, Guid? institutionId, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);
        /// <summary>
        /// Returns a bool for a medication id, its MedicationType and a vaccine flag.
        /// </summary>
        bool OutdatedFestMedicationHasAlternatives(string medicationId, MedicationType medicationType, bool isVaccine);

        void SearchNoPatient(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);

        /// <summary>
        /// Blocks, unlike the other searches, and takes maxCount in place of a callback.
        /// </summary>
        IList<MedicineSearchResultItem> SearchPreparationAndFreetext(string searchString, int maxCount);

        /// <summary>
        /// Takes Virkestoff ids plus an ATC code and answers with a bool.
        /// </summary>
        bool GetIsDefinedAsAnticoagulant(IList<string> virkestoffIds, string atcCode);

        void SearchForDynamicReportsFiltering(string searchCriteria, bool useSimpleSearch, Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback);
    }
}
