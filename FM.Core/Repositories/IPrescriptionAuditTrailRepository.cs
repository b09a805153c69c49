/*
 * Saves prescription audit records, returning each new Guid, and loads them by id or by filter.
 * Also looks up a patient's restore id, which may be absent.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    using Guid = System.Guid;

    public interface IPrescriptionAuditTrailRepository
    {
        Guid SaveAudit(PrescriptionAuditInfo auditInfo);
        PrescriptionAuditInfo LoadAudit(Guid id);
        Guid? GetAuditRestoreIdByPatientId(Guid patientId);
        List<PrescriptionAuditInfoSearchResult> LoadAuditEvents(PrescriptionAuditInfoSearchFilterInfo filter);
        /// <summary>
        /// Takes the restore id that GetAuditRestoreIdByPatientId yields, once that result is
        /// non-null.
        /// </summary>
        void UpdateAuditSubjectsForPatientDischarge(Guid auditRestoreId);
    }
}
