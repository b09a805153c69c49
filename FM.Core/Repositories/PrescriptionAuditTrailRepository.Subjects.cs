namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The subjects of a restore audit: the patient's prescriptions as they stand, each with the version it is at,
    /// who registered it and when.
    /// </summary>
    public partial class PrescriptionAuditTrailRepository
    {
        /// <summary>
        /// Without a history, the subjects are the heads of the patient's prescription chains in the medication
        /// list. With the source ids an audit recorded, they are the heads those prescriptions' chains have now.
        /// </summary>
        private static List<PrescriptionAuditSubjectInfo> GenerateRestoreAuditSubjectsForPatient(FmDataContext db, Guid patientId, List<Guid?> currentSubjectHistory)
        {
            List<PrescriptionEntity> heads;
            if (currentSubjectHistory == null)
            {
                heads = (from t in db.TreatmentEntities
                         from p in t.PrescriptionEntities
                         where t.PatientId == patientId && p.IsHeadOfHistoryChain && (p.IsDeleted == null || p.IsDeleted == false)
                               && db.PrescriptionVersionEntities.Any(v => v.PrescriptionId == p.Id && v.InVib)
                         select p).ToList();
            }
            else
            {
                heads = new List<PrescriptionEntity>();
                foreach (var sourceId in currentSubjectHistory.Where(id => id.HasValue))
                {
                    var head = db.PrescriptionEntities.FirstOrDefault(p => p.Id == sourceId);
                    for (var next = head; next != null; next = db.PrescriptionEntities.FirstOrDefault(p => p.LastVibItemId == head.Id))
                    {
                        head = next;
                    }

                    if (head != null && heads.All(h => h.Id != head.Id))
                    {
                        heads.Add(head);
                    }
                }
            }

            return heads.Select(p =>
            {
                var version = db.PrescriptionVersionEntities.Where(v => v.PrescriptionId == p.Id).OrderByDescending(v => v.Created).FirstOrDefault();
                return new PrescriptionAuditSubjectInfo(p.Id, version?.Id, p.RegisteredBy, version?.Created, null);
            }).ToList();
        }

        /// <summary>
        /// The subjects of a discharge's restore audit, made again from the patient's prescriptions as they stand.
        /// </summary>
        private static List<PrescriptionAuditSubjectInfo> GenerateRestoreAuditSubjectsForPatientDischarge(FmDataContext db, PrescriptionAuditTrailEntity entity)
        {
            return GenerateRestoreAuditSubjectsForPatient(db, entity.Patient, null);
        }
    }
}
