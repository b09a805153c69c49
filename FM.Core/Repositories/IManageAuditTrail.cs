using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Audit trail for prescription changes. StartAudit and StopAudit are called as a pair around
    /// one operation.
    /// </summary>
    public interface IManageAuditTrail
    {
        /// <summary>
        /// Generate an <see cref="AuditRestoreForPatient"/> from all active libItems on <see cref="PatientBase"/> 
        /// and persist it. All related <see cref="PrescriptionAuditInfo"/> will be updated with the 
        /// ReferenceToLogValuesForActiveItemsAfterOperation
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        Guid GenerateAndPersistAuditRestoreForPatient(Guid patientId);

        /// <summary>
        /// Sets the patient discharge-field on <see cref="AuditRestoreForPatient"/>
        /// </summary>
        /// <param name="dischargeAuditRestoreId">The id to the <see cref="AuditRestoreForPatient "/> used as a restore-point when the patient was discharged </param>
        void UpdateAuditRestoreForPatientDischarge(Guid? dischargeAuditRestoreId);

        /// <summary>
        /// Starts the audit - persits the prescriptionInfo with the before-log-values for this item
        /// </summary>
        /// <param name="vibItem">The chosen vibItem</param>
        /// <param name="sourceVib">The name of the bussiness-layer metod that changed the vibItem</param>
        /// <param name="operation">The operation - what did we do to the item</param>
        /// <returns></returns>
        PrescriptionAuditInfo StartAudit(VibItem vibItem, String sourceVib, PrescriptionOperation operation);

        /// <summary>
        /// Stops the audit - persits the prescriptionInfo with the after-log-values for the prescription
        /// </summary>
        /// <param name="audit">Audit info started with <see cref="StartAudit"/></param>
        /// <param name="targetIds">A List of target prescription-ids</param>
        /// <param name="targetVib">The name of the bussiness-layer metod that changed the vibItem</param>
        void StopAudit(PrescriptionAuditInfo audit, List<Guid?> targetIds, String targetVib);

        /// <summary>
        /// Loads a prescription info with id = id
        /// </summary>
        /// <param name="id">Id of wanted <see cref="PrescriptionAuditInfo"/></param>
        /// <returns></returns>
        PrescriptionAuditInfo LoadAuditInfo(Guid id);
    }
}
