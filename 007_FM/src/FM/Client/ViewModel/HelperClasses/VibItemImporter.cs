using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Imports prescriptions the patient has in the prescription registry (RF) into the local
    /// medication list (VIB) through the server, for one kind of list row (LIB, NIB, FIB or
    /// vaccine). The server decides how each item is taken in; the callback gets its answer with
    /// the items that were sent for import, so the caller can move the rows from the RF list.
    /// </summary>
    public class VibItemImporter<T, TItemInfo> : IImportVibItems<T, TItemInfo>
        where T : VibListItemBase<T, TItemInfo> where TItemInfo : VibItemInfoBase
    {
        private readonly IVibService vibService;

        public VibItemImporter(IVibService vibService)
        {
            this.vibService = vibService;
        }

        public void Import(User user, PatientItem patient, Guid? responsibleDoctorId, IEnumerable<T> rfItems,
            DateTime? admissionDateTime, IList<LibItemInfo> currentMedications,
            InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            Action<ImportVibItemsResult> callback, bool inSamstemming, bool canSubstituteOnImport, bool isFastlegeInstallation, bool localUserIsLibAnsvarlig)
        {
            var itemsToImport = (rfItems ?? Enumerable.Empty<T>())
                .Where(x => x?.ItemInfo != null)
                .Select(x => (VibItemInfoBase)x.ItemInfo)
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
