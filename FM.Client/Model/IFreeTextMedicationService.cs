/*
 * Saves, loads, searches, copies and moves free-text medications. Saving reports a Guid through
 * its callback. Loading exists in a callback and a blocking form. LoadFreeTextMedicationData
 * returns the FreeTextMedicationData shape that save and search also use.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System.Collections.Generic;

namespace FM.Client.Model
{
    public interface IFreeTextMedicationService
    {
        void SaveFreeTextMedication(FreeTextMedicationData data, Action<IResult<Guid>> callback);
        void LoadFreeTextMedication(Guid freeTextMedicationId, Action<IResult<FreeTextMedication>> callback);
        FreeTextMedication LoadFreeTextMedication(Guid freeTextMedicationId);
        void SetMedicationActive(Guid id, bool active);
        void GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria, Action<IResult<IList<FreeTextMedicationData>>> callback);
        FreeTextMedicationData LoadFreeTextMedicationData(Guid id);
        /// <summary>
        /// Copy and move take source and target ids and report only completion through a
        /// non-generic IResult.
        /// </summary>
        void CopyFreeTextMedication(Guid source, Guid target, Action<IResult> callback);
        void MoveFreeTextMedication(Guid source, Guid target, Action<IResult> callback);

    }
}
