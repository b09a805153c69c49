using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Utilities;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Imports prescriptions the patient has in the prescription registry (RF) into the local
    /// medication list (VIB) through the server, for one kind of list row (LIB, NIB, FIB or
    /// vaccine). A medicine's warnings against the patient's other current medications (the
    /// interactions the user's settings show) are confirmed first in S50; one the user does not
    /// confirm for import is left in the RF list. The server decides how each item is taken in;
    /// the callback gets its answer with the items that were sent for import, so the caller can
    /// move the rows from the RF list.
    /// </summary>
    public class VibItemImporter<T, TItemInfo> : IImportVibItems<T, TItemInfo>
        where T : VibListItemBase<T, TItemInfo> where TItemInfo : VibItemInfoBase
    {
        private readonly IVibService vibService;
        private readonly IWarningService warningService;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings;
        private readonly IS50MedicationWarningsPresenter s50Presenter;

        public VibItemImporter(IVibService vibService, IWarningService warningService, IInteractionMedicationBuilder interactionMedicationBuilder,
            IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings, IS50MedicationWarningsPresenter s50Presenter)
        {
            this.vibService = vibService;
            this.warningService = warningService;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.filterInteractionPopUpWarnings = filterInteractionPopUpWarnings;
            this.s50Presenter = s50Presenter;
        }

        public void Import(User user, PatientItem patient, Guid? responsibleDoctorId, IEnumerable<T> rfItems,
            DateTime? admissionDateTime, IList<LibItemInfo> currentMedications,
            InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            Action<ImportVibItemsResult> callback, bool inSamstemming, bool canSubstituteOnImport, bool isFastlegeInstallation, bool localUserIsLibAnsvarlig)
        {
            var itemsToImport = (rfItems ?? Enumerable.Empty<T>())
                .Where(x => x?.ItemInfo != null)
                .Select(x => (VibItemInfoBase)x.ItemInfo)
                .Where(item => ConfirmWarnings(item, patient.Id, admissionDateTime, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings))
                .ToList();
            if (!itemsToImport.Any())
            {
                return;
            }

            var importItems = itemsToImport.Select(item => new ImportItem
            {
                VibItemId = item.VibItemId,
                InSamstemming = inSamstemming,
                IsRemovedLocally = item.IsRemovedLocally
            }).ToList();

            vibService.ImportToVib(responsibleDoctorId, importItems, patient.Id, localUserIsLibAnsvarlig,
                result => callback?.Invoke(new ImportVibItemsResult(result, itemsToImport, new List<Guid>())));
        }

        /// <summary>
        /// True when the item has no warnings to show or the user confirms them for import.
        /// </summary>
        private bool ConfirmWarnings(VibItemInfoBase item, Guid patientId, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications,
            InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings)
        {
            var medicine = item as LibItemInfo;
            if (medicine == null)
            {
                return true;
            }

            var others = interactionMedicationBuilder.FilterAndGetInteractionMedications(
                (currentMedications ?? new List<LibItemInfo>()).Where(x => x.VibItemId != item.VibItemId).ToList(), true);
            var warnings = warningService.GetMedicationWarningsForVibItemId(item.VibItemId, true, admissionDateTime, others, null, false, patientId);
            if (warnings == null)
            {
                return true;
            }

            var shown = new MedicationWarnings();
            if (warnings.DataWarnings != null)
            {
                shown.AddDataWarnings(warnings.DataWarnings.Warnings);
            }
            shown.AddClinicalWarnings(filterInteractionPopUpWarnings.FilterOutHandledInteractions(warnings.ClinicalWarnings, interactionPopupsToShow, showDoubleMedicationWarnings));
            if (!shown.Any())
            {
                return true;
            }

            var ingredients = medicine.VirkestoffList?.Select(x => x.Name).ToList() ?? new List<string>();
            return s50Presenter.ConfirmMedicationWarningsForImporting(shown, medicine.NavnFormStyrke, ingredients) == MedicationWarningActionResultEnum.Import;
        }

        public void Import(Guid? responsibleDoctorId, SamstemmingItem remotePrescription,
            IList<LibItemInfo> currentMedications, IContext context, Action<SamstemmingItem> callback)
        {
            var importItem = new ImportItem
            {
                VibItemId = remotePrescription.InternalId ?? remotePrescription.ExternalVibItem?.VibItemId,
                InSamstemming = true,
                IsRemovedLocally = remotePrescription.ExternalVibItem?.IsRemovedLocally ?? false
            };

            vibService.ImportToVib(responsibleDoctorId, new List<ImportItem> { importItem }, context.Patient.Id,
                context.UserIsMultidoseAnsvarligForPatient,
                result =>
                {
                    // The imported prescription comes back as a local LIB item; the reconciliation
                    // shows it as its local side. A failed import gives null.
                    var imported = result.Successful ? result.Value?.OfType<LibItemInfo>().FirstOrDefault() : null;
                    callback?.Invoke(imported == null ? null : vibService.ConvertToSamstemmingItem(imported, false));
                });
        }
    }
}
