/*
 * Creates, edits and imports free-text medications. CreateNewFreeTextMedication returns the
 * medication paired with a bool. The hierarchy-node, user and edit entry points return
 * FreeTextMedicationData and take the ids and permission flags the caller holds.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Client.View.Presenters
{
    public interface IS13RegisterFreeTextMedicationPresenter
    {
        Tuple<FreeTextMedication, bool> CreateNewFreeTextMedication(bool vaccine, bool allowSaveAndPrescribe, bool personalOnly);

        FreeTextMedicationData NewFreeTextMedicationForHierarchyNode(bool vaccine, Guid id, string orgName, bool canSavePersonal);
        FreeTextMedicationData NewFreeTextMedicationForUser(bool vaccine, Guid? userId, bool canManage, Guid? orgId);
        FreeTextMedicationData EditFreeTextMedication(Guid? id, Guid? orgNodeId, bool canAddPersonal, bool canManage);
        /// <summary>
        /// Takes an existing Resept and returns a FreeTextMedication.
        /// </summary>
        FreeTextMedication ImportNewFreeTextMedicationBasedOnPrescription(Resept prescription);
    }
}
