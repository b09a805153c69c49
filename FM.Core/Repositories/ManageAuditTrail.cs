namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// Keeps the prescription audit trail: an audit is started on a prescription with the medication list (VIB) as
    /// it was, its subject being the prescription at its current version, and stopped with the prescriptions that
    /// came of it and the list as it became; a restore audit records a patient's list as a point to go back to.
    /// </summary>
    public class ManageAuditTrail : IManageAuditTrail
    {
        private readonly IPrescriptionAuditTrailRepository auditTrailRepository;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IUserInformation userInformation;
        private readonly IClock clock;
        private readonly IServiceLocator serviceLocator;

        public ManageAuditTrail(IPrescriptionAuditTrailRepository auditTrailRepository, IDataContextProvider dataContextProvider, IUserInformation userInformation, IClock clock, IServiceLocator serviceLocator)
        {
            this.auditTrailRepository = auditTrailRepository;
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
            this.clock = clock;
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Stores a restore audit of the patient's medication list as it is now; its subjects are the patient's
        /// prescriptions (PrescriptionAuditTrailRepository.SaveAudit). The VIB repository is asked for when used, as
        /// it keeps audits itself.
        /// </summary>
        public Guid GenerateAndPersistAuditRestoreForPatient(Guid patientId)
        {
            var snapshot = serviceLocator.Get<IVibItemRepository>().VibSnapShot(patientId);
            return auditTrailRepository.SaveAudit(new PrescriptionAuditInfo(userInformation.UserId, clock.Now, PrescriptionOperation.Restore, patientId, snapshot, null, null));
        }

        public void UpdateAuditRestoreForPatientDischarge(Guid? dischargeAuditRestoreId)
        {
            if (dischargeAuditRestoreId.HasValue)
            {
                auditTrailRepository.UpdateAuditSubjectsForPatientDischarge(dischargeAuditRestoreId.Value);
            }
        }

        /// <summary>
        /// The audit is not stored until it is stopped.
        /// </summary>
        public PrescriptionAuditInfo StartAudit(VibItem vibItem, string sourceVib, PrescriptionOperation operation)
        {
            var db = dataContextProvider.GetNewDataContext();
            var version = db.PrescriptionVersionEntities.Where(v => v.PrescriptionId == vibItem.Id).OrderByDescending(v => v.Created).FirstOrDefault();
            var subjects = new List<PrescriptionAuditSubjectInfo>
            {
                new PrescriptionAuditSubjectInfo(vibItem.Id, version?.Id, version?.CreatedBy, version?.Created, null)
            };
            return new PrescriptionAuditInfo(userInformation.UserId, clock.Now, operation, vibItem.PatientId, sourceVib, null, subjects);
        }

        /// <summary>
        /// Gives the subjects their targets and stores the audit, which then has its id.
        /// </summary>
        public void StopAudit(PrescriptionAuditInfo audit, List<Guid?> targetIds, string targetVib)
        {
            audit.StopAudit(targetIds, targetVib);
            audit.Id = auditTrailRepository.SaveAudit(audit);
        }

        public PrescriptionAuditInfo LoadAuditInfo(Guid id)
        {
            return auditTrailRepository.LoadAudit(id);
        }
    }
}
