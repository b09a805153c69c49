/*
 * Saves and loads free-text medications by Guid, searches them by template criteria and finds one
 * matching a prescription document's medication. Saving returns a Guid, and loading by Guid gives
 * either the FreeTextMedication or its data form.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface IFreeTextMedicationHandler
    {
        Guid SaveFreeTextMedication(FreeTextMedicationData data);

        FreeTextMedication LoadFreeTextMedication(Guid id);

        FreeTextMedication GetAFreeTextMedicationThatMatchesPrescription(ReseptDokLegemiddel prescriptionDocument);

        IList<FreeTextMedicationData> GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria);

        FreeTextMedicationData LoadFreeTextMedicationData(Guid id);
    }
}
