using System;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Looks up the prescribable object a prescription names, the same way the edit window loads
    /// it: a package, branded product or generic from FEST, a preparation, or a free-text
    /// medication. Nutrition and disposables, and items whose object is not found, give null.
    /// </summary>
    public class MedicationFetcher : IMedicationFetcher
    {
        private readonly IMedicationService medicationService;
        private readonly IPreparationService preparationService;
        private readonly IFreeTextMedicationService freeTextMedicationService;

        public MedicationFetcher(IMedicationService medicationService, IPreparationService preparationService, IFreeTextMedicationService freeTextMedicationService)
        {
            this.medicationService = medicationService;
            this.preparationService = preparationService;
            this.freeTextMedicationService = freeTextMedicationService;
        }

        public object Fetch(VibItem vibItem)
        {
            if (vibItem == null || !vibItem.IsLib)
            {
                return null;
            }

            var libViewer = new LibViewer(vibItem);
            if (libViewer.IsPakning)
            {
                return medicationService.GetOppfLegemiddelPakningByPakningId(libViewer.Id)?.Legemiddelpakning;
            }
            if (libViewer.IsMerkevare)
            {
                // A branded product without a FEST id is carried whole in the prescription.
                return string.IsNullOrWhiteSpace(libViewer.Id)
                    ? libViewer.LegemiddelCopy
                    : medicationService.GetOppfLegemiddelMerkevareByMerkevareId(libViewer.Id)?.LegemiddelMerkevare;
            }
            if (libViewer.IsVirkestoff)
            {
                return medicationService.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(libViewer.Id)?.LegemiddelVirkestoff;
            }
            if (libViewer.IsPreparation)
            {
                return string.IsNullOrWhiteSpace(libViewer.Id) ? libViewer.PreparationCopy : preparationService.LoadPreparation(libViewer.Id);
            }
            if (libViewer.IsFreeText && vibItem.PrescriptionProperties.FreeTextMedicationId != null)
            {
                return freeTextMedicationService.LoadFreeTextMedication(vibItem.PrescriptionProperties.FreeTextMedicationId.Value);
            }
            return null;
        }

        /// <summary>
        /// True when FEST gives the medicine an application type to the medicines agency (SLV). A
        /// medicine no longer in FEST is judged by the copy the prescription carries.
        /// </summary>
        public bool DoesDrugRequireAuthorisationRequest(VibItem vibItem)
        {
            var legemiddel = Fetch(vibItem) as ILegemiddel;
            return legemiddel != null ? legemiddel.SoknadsTypeSlv != null : vibItem != null && vibItem.RequiresDrugAuthorization;
        }
    }
}
