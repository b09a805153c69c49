/*
 * WCF contract for medicine search. Search operations return MedicineSearchResultItem lists, and a
 * searchId string then feeds the detail operations that return XML elements, free-text
 * medications, preparations, warnings and templates. Search takes the patient's current
 * InteractionMedication list, while SearchWithNoCaveCheck does not. Defaults on optional
 * parameters are filled in by the C# compiler at the call site, so WCF always transmits every
 * argument.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfMedicationSearchService
  {
    /// <summary>
    /// ignoreMerkevare defaults to true here but to false in SearchWithNoCaveCheck, so the two
    /// differ when callers leave it out.
    /// </summary>
    [OperationContract]
    IList<MedicineSearchResultItem> Search(string searchCriteria, bool searchVaccines, Guid patientId, IList<InteractionMedication> currentMedications, Guid? institutionId, bool ignoreMerkevare = true, bool useSimpleSearch = false);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchNoPatient(string searchCriteria, bool useSimpleSearch = false);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchWithNoCaveCheck(string searchCriteria, bool searchVaccines, Guid patientId, Guid? institutionId, bool ignoreMerkevare = false, bool useSimpleSearch = false);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchForNewTemplateMedication(string searchCriteria, Guid? institutionId, bool searchVaccines, bool useSimpleSearch);

    /// <summary>
    /// patientId is a nullable Guid here, unlike Search, so null is a valid argument.
    /// </summary>
    [OperationContract]
    IList<MedicineSearchResultItem> SearchBySameVirkestoffList(string searchCriteria, string medicationId, MedicationType medicationType, bool searchVaccines, Guid? patientId, IList<InteractionMedication> currentMedications);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchForCaveMedicine(string existingCaveMedicationId, MedicationType medicationType, string searchCriteria, Guid patientId, bool useSimpleSearch);

    /// <summary>
    /// Each tuple pairs a string medicine id with a Guid. Free-text and preparation items come as
    /// separate Guid lists, and ignoreLegemiddelIds is a list of string ids.
    /// </summary>
    [OperationContract]
    IList<MedicineSearchResultItem> SearchUsingIds(List<Tuple<string, Guid>> medicineOppfAndVibItemIds, IList<Guid> freetextIds, IList<Guid> preparationIds, Guid patientId, IList<InteractionMedication> currentMedications, IList<string> ignoreLegemiddelIds, MedicineTypeFilter medicineTypeFilter, bool useSimpleSearch);

    [OperationContract]
    XElement GetOppfLegemiddelMerkevareBySearchId(string searchId);

    [OperationContract]
    XElement GetOppfLegemiddelpakningBySearchId(string searchId);

    [OperationContract]
    XElement GetOppfLegemiddelVirkestoffBySearchId(string searchId);

    [OperationContract]
    XElement GetOppfVirkestoffBySearchId(string searchId);

    [OperationContract]
    FreeTextMedication GetFreeTextMedicationBySearchId(string searchId);

    /// <summary>
    /// Takes the item type alongside the searchId, unlike the Get...BySearchId operations above,
    /// which each fix the type in their name.
    /// </summary>
    [OperationContract]
    SearchItemDetails GetDetailsBySearchId(MedicineSearchResultItemType itemType, string searchId);

    /// <summary>
    /// medicationInFest defaults to true, supplied by the compiler at the call site.
    /// </summary>
    [OperationContract]
    IList<XElement> GetVilkarBySearchId(MedicineSearchResultItemType itemType, string searchId, bool medicationInFest = true);

    [OperationContract]
    IList<XElement> GetRefusjonsgruppeBySearchId(MedicineSearchResultItemType itemType, string searchId);

    [OperationContract]
    IList<XElement> GetVarslingerBySearchId(MedicineSearchResultItemType itemType, string searchId);

    [OperationContract]
    MedicationWarnings GetMedicationWarningsBySearchId(Guid patientId, string searchId, MedicineSearchResultItemType itemType, IList<InteractionMedication> currentMedications);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchForActiveIngredients(string searchCriteria, bool useSimpleSearch);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchForPreparationIngredient(string searchCriteria, bool useSimpleSearch);

    [OperationContract]
    Preparation GetPreparation(string searchId);

    [OperationContract]
    Guid GetTemplateIdBySearchId(string searchId);

    /// <summary>
    /// ignoreLegemiddelIds defaults to null, so a caller that omits it sends null rather than an
    /// empty list.
    /// </summary>
    [OperationContract]
    IList<MedicineSearchResultItem> SearchForMerkevareOnly(string searchCriteria, Guid patientId, MedicineTypeFilter medicineTypeFilter, IList<string> ignoreLegemiddelIds = null, bool useSimpleSearch = false);

    [OperationContract]
    bool OutdatedFestMedicationHasAlternatives(string medicationId, MedicationType medicationType, bool isVaccine);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchPreparationAndFreetext(string searchString, int maxCount);

    /// <summary>
    /// Takes a list of virkestoff ids together with one ATC code and answers with a single bool for
    /// the combination.
    /// </summary>
    [OperationContract]
    bool GetIsDefinedAsAnticoagulant(IList<string> virkestoffIds, string atcCode);

    [OperationContract]
    IList<MedicineSearchResultItem> SearchForDynamicReportFiltering(string searchCriteria, bool useSimpleSearch);
  }
}
