/*
 * Client-side implementation of IWcfMedicationSearchService that hands every contract operation to
 * the inherited Execute helper. Each method builds a lambda that takes the contract instance x,
 * captures its own parameters, calls the operation of the same name with those arguments in the
 * same order, and returns whatever Execute returns. Nothing is checked, changed or cached here,
 * and the class keeps no fields of its own. Any shared state belongs to the WcfServiceProxy base,
 * which receives the service locator from the constructor.
 */
namespace FM.Client.Model.WcfProxies
{
    using FM.Client.Framework.Wcf;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Warnings;
    using FM.Common.Framework;
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    /// Because the class both implements the contract and derives from the base typed on it, the
    /// compiler requires a forwarding member for each interface operation, and each lambda is
    /// checked against the same interface.
    /// </summary>
    public class WcfMedicationSearchServiceProxy : WcfServiceProxy<IWcfMedicationSearchService>, IWcfMedicationSearchService
    {
        /// <summary>
        /// The locator is passed straight to the base constructor; this class adds no construction
        /// logic of its own.
        /// </summary>
        public WcfMedicationSearchServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// Default values written here apply only when the caller's variable is typed as this
        /// class; a call made through IWcfMedicationSearchService uses the defaults declared on the
        /// interface. For example, Search("abc", false, id, meds, null) forwards
        /// ignoreMerkevare=true and useSimpleSearch=false.
        /// </summary>
        public IList<MedicineSearchResultItem> Search(string searchCriteria, bool searchVaccines, Guid patientId, IList<InteractionMedication> currentMedications, Guid? institutionId, bool ignoreMerkevare = true, bool useSimpleSearch = false)
        {
            // The lambda closes over the parameters, so the values sent are the ones they hold
            // when Execute invokes it.
            return Execute(x => x.Search(searchCriteria, searchVaccines, patientId, currentMedications, institutionId, ignoreMerkevare, useSimpleSearch));
        }

        public IList<MedicineSearchResultItem> SearchNoPatient(string searchCriteria, bool useSimpleSearch = false)
        {
            return Execute(x => x.SearchNoPatient(searchCriteria, useSimpleSearch));
        }

        /// <summary>
        /// Unlike Search, ignoreMerkevare defaults to false here and there is no currentMedications
        /// argument. So SearchWithNoCaveCheck("abc", false, id, null) forwards false for both
        /// flags.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchWithNoCaveCheck(string searchCriteria, bool searchVaccines, Guid patientId, Guid? institutionId, bool ignoreMerkevare = false, bool useSimpleSearch = false)
        {
            return Execute(x => x.SearchWithNoCaveCheck(searchCriteria, searchVaccines, patientId, institutionId, ignoreMerkevare, useSimpleSearch));
        }

        public IList<MedicineSearchResultItem> SearchForNewTemplateMedication(string searchCriteria, Guid? institutionId, bool searchVaccines, bool useSimpleSearch)
        {
            return Execute(x => x.SearchForNewTemplateMedication(searchCriteria, institutionId, searchVaccines, useSimpleSearch));
        }

        /// <summary>
        /// patientId is nullable here, while Search takes a plain Guid; a null value is forwarded
        /// as is.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchBySameVirkestoffList(string searchCriteria, string medicationId, MedicationType medicationType, bool searchVaccines, Guid? patientId, IList<InteractionMedication> currentMedications)
        {
            return Execute(x => x.SearchBySameVirkestoffList(searchCriteria, medicationId, medicationType, searchVaccines, patientId, currentMedications));
        }

        public IList<MedicineSearchResultItem> SearchForCaveMedicine(string existingCaveMedicationId, MedicationType medicationType, string searchCriteria, Guid patientId, bool useSimpleSearch)
        {
            return Execute(x => x.SearchForCaveMedicine(existingCaveMedicationId, medicationType, searchCriteria, patientId, useSimpleSearch));
        }

        /// <summary>
        /// medicineOppfIds is a concrete List of tuples, while the other collections are IList; all
        /// are forwarded without being copied or checked for null.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchUsingIds(List<Tuple<string, Guid>> medicineOppfIds, IList<Guid> freetextIds, IList<Guid> preparationIds, Guid patientId, IList<InteractionMedication> currentMedications, IList<string> ignoreLegemiddelIds, MedicineTypeFilter medicineTypeFilter, bool useSimpleSearch)
        {
            return Execute(x => x.SearchUsingIds(medicineOppfIds, freetextIds, preparationIds, patientId, currentMedications, ignoreLegemiddelIds, medicineTypeFilter, useSimpleSearch));
        }

        /// <summary>
        /// The four GetOppf methods differ only in which operation they call; each returns the
        /// service's XElement without parsing it.
        /// </summary>
        public XElement GetOppfLegemiddelMerkevareBySearchId(string searchId)
        {
            return Execute(x => x.GetOppfLegemiddelMerkevareBySearchId(searchId));
        }

        public XElement GetOppfLegemiddelpakningBySearchId(string searchId)
        {
            return Execute(x => x.GetOppfLegemiddelpakningBySearchId(searchId));
        }

        public XElement GetOppfLegemiddelVirkestoffBySearchId(string searchId)
        {
            return Execute(x => x.GetOppfLegemiddelVirkestoffBySearchId(searchId));
        }

        public XElement GetOppfVirkestoffBySearchId(string searchId)
        {
            return Execute(x => x.GetOppfVirkestoffBySearchId(searchId));
        }

        public FreeTextMedication GetFreeTextMedicationBySearchId(string searchId)
        {
            return Execute(x => x.GetFreeTextMedicationBySearchId(searchId));
        }

        public SearchItemDetails GetDetailsBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            return Execute(x => x.GetDetailsBySearchId(itemType, searchId));
        }

        /// <summary>
        /// medicationInFest defaults to true when it is omitted on a call typed as this class.
        /// </summary>
        public IList<XElement> GetVilkarBySearchId(MedicineSearchResultItemType itemType, string searchId, bool medicationInFest = true)
        {
            return Execute(x => x.GetVilkarBySearchId(itemType, searchId, medicationInFest));
        }

        public IList<XElement> GetRefusjonsgruppeBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            return Execute(x => x.GetRefusjonsgruppeBySearchId(itemType, searchId));
        }

        public IList<XElement> GetVarslingerBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            return Execute(x => x.GetVarslingerBySearchId(itemType, searchId));
        }

        /// <summary>
        /// The warnings depend on the patient and the current medications as well as the search id,
        /// so all four values go to the service.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsBySearchId(Guid patientId, string searchId, MedicineSearchResultItemType itemType, IList<InteractionMedication> currentMedications)
        {
            return Execute(x => x.GetMedicationWarningsBySearchId(patientId, searchId, itemType, currentMedications));
        }

        public IList<MedicineSearchResultItem> SearchForActiveIngredients(string searchCriteria, bool useSimpleSearch)
        {
            return Execute(x => x.SearchForActiveIngredients(searchCriteria, useSimpleSearch));
        }

        public IList<MedicineSearchResultItem> SearchForPreparationIngredient(string searchCriteria, bool useSimpleSearch)
        {
            return Execute(x => x.SearchForPreparationIngredient(searchCriteria, useSimpleSearch));
        }

        public Preparation GetPreparation(string searchId)
        {
            return Execute(x => x.GetPreparation(searchId));
        }

        public Guid GetTemplateIdBySearchId(string searchId)
        {
            return Execute(x => x.GetTemplateIdBySearchId(searchId));
        }

        /// <summary>
        /// ignoreLegemiddelIds defaults to null, and that null reaches the service unchanged.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchForMerkevareOnly(string searchCriteria, Guid patientId, MedicineTypeFilter medicineTypeFilter, IList<string> ignoreLegemiddelIds = null, bool useSimpleSearch = false)
        {
            return Execute(x => x.SearchForMerkevareOnly(searchCriteria, patientId, medicineTypeFilter, ignoreLegemiddelIds, useSimpleSearch));
        }

        public bool OutdatedFestMedicationHasAlternatives(string medicationId, MedicationType medicationType, bool isVaccine)
        {
            return Execute(x => x.OutdatedFestMedicationHasAlternatives(medicationId, medicationType, isVaccine));
        }

        /// <summary>
        /// maxCount has no range check, so a zero or negative value is forwarded exactly as given.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchPreparationAndFreetext(string searchString, int maxCount)
        {
            return Execute(x => x.SearchPreparationAndFreetext(searchString, maxCount));
        }

        /// <summary>
        /// The bool result comes straight from the service call.
        /// </summary>
        public bool GetIsDefinedAsAnticoagulant(IList<string> virkestoffIds, string atcCode)
        {
            return Execute(x => x.GetIsDefinedAsAnticoagulant(virkestoffIds, atcCode));
        }

        /// <summary>
        /// This is the last operation and follows the same pattern: the criteria and flag pass
        /// through unchanged, and the list comes back as returned by Execute.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchForDynamicReportFiltering(string searchCriteria, bool useSimpleSearch)
        {
            return Execute(x => x.SearchForDynamicReportFiltering(searchCriteria, useSimpleSearch));
        }
    }
}
