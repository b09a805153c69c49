/*
 * Writes and reads audit records for prescription operations, each with subject rows for the
 * affected prescriptions. SaveAudit and UpdateAuditSubjectsForPatientDischarge build entities
 * through persistence helpers that only queue work on the context they are handed. Each public
 * method that writes therefore ends with its own SubmitChanges. The read side maps entities back
 * through the two InfoFromEntity overloads, and LoadAuditEvents runs a filtered, capped search
 * that also resolves patient and user names. Restore audits get special handling: their subjects
 * can be generated for the patient on save, on load and at discharge.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Persistence for Audit trail decision information.
    /// </summary>
    public partial class PrescriptionAuditTrailRepository : IPrescriptionAuditTrailRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Supplies the name-order setting used when formatting patient names in search results.
        /// </summary>
        private readonly IServerConfiguration serverConfiguration;
        /// <summary>
        /// Resolves user full names for search results.
        /// </summary>
        private readonly IUserRepository userRepository;

        /// <summary>
        /// Should not be necessary to instantiate, use private members of IDataContextProvider and IServerConfiguration instead.
        /// </summary>
        /// <param name="dataContextProvider"></param>
        /// <param name="serverConfiguration"></param>
        /// <param name="userRepository"></param>
        public PrescriptionAuditTrailRepository(IDataContextProvider dataContextProvider, IServerConfiguration serverConfiguration, IUserRepository userRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.serverConfiguration = serverConfiguration;
            this.userRepository = userRepository;
        }

        /// <summary>
        /// Save an audit info to DB.
        /// </summary>
        /// <param name="auditInfo"></param>
        /// <returns>The generated audit ID</returns>
        public Guid SaveAudit(PrescriptionAuditInfo auditInfo)
        {
            var op = auditInfo.Operation;

            // A Restore audit for a known patient that arrives with no subjects gets subjects
            // generated for that patient before it is saved. Every other audit is saved as given.
            if (op == PrescriptionOperation.Restore && auditInfo.PatientId != null && (auditInfo.Subjects == null || auditInfo.Subjects.Count == 0))
            {
                auditInfo.Subjects = GenerateRestoreAuditSubjectsForPatient(auditInfo.PatientId.Value);
                return PersistNewAudit(auditInfo);
            }

            return PersistNewAudit(auditInfo);
        }

        /// <summary>
        /// Read a specific audit. Will load CurrentSubjects along in case of Restore audit info.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PrescriptionAuditInfo LoadAudit(Guid id)
        {
            PrescriptionAuditInfo auditInfo = null;
            var dataContext = dataContextProvider.GetNewDataContext();
            var entity = dataContext.PrescriptionAuditTrailEntities.Where(audit => audit.Id == id).FirstOrDefault();

            if (entity != null)
            {
                auditInfo = InfoFromEntity(entity);

                // For a Restore audit, the stored subjects' source ids are passed as history so
                // that CurrentSubjects can be built alongside them; Subjects still comes from the
                // loaded entity. The method returns null when no audit has the id.
                if (auditInfo.Operation == PrescriptionOperation.Restore && auditInfo.PatientId != null)
                {
                    var currentSubjectHistory = auditInfo.Subjects.Select(s => s.SourceId).ToList();
                    auditInfo.CurrentSubjects = GenerateRestoreAuditSubjectsForPatient(dataContext, auditInfo.PatientId.Value, currentSubjectHistory);
                }
            }

            return auditInfo;
        }

        /// <summary>
        /// Gets the restore audit GUID for specified patient
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public Guid? GetAuditRestoreIdByPatientId(Guid patientId)
        {
            // The operation column is compared as a short, so the enum is cast to match it. The
            // newest Restore audit for the patient wins, and null means none exists.
            var op = (short)PrescriptionOperation.Restore;
            var auditInfo = dataContextProvider.GetNewDataContext().PrescriptionAuditTrailEntities
                                .OrderByDescending(pate => pate.Timestamp)
                                .Where(audit => audit.Operation == op && audit.Patient == patientId)
                                .FirstOrDefault();
         
            return auditInfo?.Id;
        }

        #region Persistence

        private Guid PersistNewAudit(PrescriptionAuditInfo auditInfo)
        {
            // An invalid audit is not written. Instead, a FaultException is raised that names the
            // attempted operation.
            if (auditInfo.IsValid)
            {
                var db = dataContextProvider.GetNewDataContext();
                var id = SequentialGuid.NewGuid();

                var entity = new PrescriptionAuditTrailEntity
                {
                    Id = id,
                    User = auditInfo.UserId.Value,
                    Timestamp = auditInfo.TimeStamp,
                    Operation = (short)auditInfo.Operation,
                    Patient = auditInfo.PatientId.Value,
                    SourceVib = auditInfo.SourceVib,
                    TargetVib = auditInfo.TargetVib
                };

                db.PrescriptionAuditTrailEntities.InsertOnSubmit(entity);
                // The subjects are queued on the same context before the single SubmitChanges. The
                // audit and its subjects are written in one submit, which LINQ to SQL wraps in a
                // transaction.
                PersistAuditSubjects(db, entity.Id, auditInfo.Subjects);

                db.SubmitChanges();
                return entity.Id;
            }

            throw new FaultException($"Audit info is invalid for db storage. Audit attempted for operation {auditInfo.Operation}");
        }

        /// <summary>
        /// Only queues inserts, one subject row per entry, each with a fresh id and linked to
        /// auditId; nothing is written until the caller submits. subjects must not be null, because
        /// the loop enumerates it.
        /// </summary>
        private static void PersistAuditSubjects(FmDataContext db, Guid auditId, List<PrescriptionAuditSubjectInfo> subjects)
        {
            foreach (var subject in subjects)
            {
                var entity = new PrescriptionAuditSubjectEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    AuditId = auditId,
                    SourcePrescriptionId = subject.SourceId,
                    SourceVersionId = subject.SourceVersionId,
                    SourceRegistrationTime = subject.SourceTimeStamp,
                    SourceUser = subject.SourceUserId,
                    TargetPrescriptionId = subject.TargetId
                };

                db.PrescriptionAuditSubjectEntities.InsertOnSubmit(entity);
            }
        }

        /// <summary>
        /// Queues deletion of every subject row for the audit; the caller must still call
        /// SubmitChanges.
        /// </summary>
        private static void DeleteAllAuditSubjects(FmDataContext db, Guid auditId)
        {
            var deleteList = db.PrescriptionAuditSubjectEntities.Where(s => s.AuditId == auditId);

            db.PrescriptionAuditSubjectEntities.DeleteAllOnSubmit(deleteList);
        }
        #endregion

        #region Mapping

        /// <summary>
        /// Builds the subject list from the entity's subject association, then casts the stored
        /// short back to PrescriptionOperation.
        /// </summary>
        private static PrescriptionAuditInfo InfoFromEntity(PrescriptionAuditTrailEntity entity)
        {
            var infoSubjects = new List<PrescriptionAuditSubjectInfo>();

            foreach (var ent in entity.PrescriptionAuditSubjectEntities)
            {
                infoSubjects.Add(InfoFromEntity(ent));
            }

            return new PrescriptionAuditInfo(entity.Id, entity.User, entity.Timestamp, (PrescriptionOperation)entity.Operation,
                                    entity.Patient, entity.SourceVib, entity.TargetVib, infoSubjects);
        }

        private static PrescriptionAuditSubjectInfo InfoFromEntity(PrescriptionAuditSubjectEntity entity)
        {
            return new PrescriptionAuditSubjectInfo(entity.SourcePrescriptionId, entity.SourceVersionId, entity.SourceUser,
                                entity.SourceRegistrationTime, entity.TargetPrescriptionId);
        }

        #endregion

        /// <summary>
        /// An empty filter list or a missing date drops that condition, so an empty filter matches
        /// every audit up to the cap of 1000. Dates are exclusive bounds, so an audit stamped
        /// exactly at StartDate is left out. For example, empty PatientIds with EventTypes holding
        /// only Restore returns Restore audits for all patients.
        /// </summary>
        public List<PrescriptionAuditInfoSearchResult> LoadAuditEvents(PrescriptionAuditInfoSearchFilterInfo filter)
        {
            const int numberOfAuditsToLoad = 1000;
            // The patient name follows the server's name-order setting and is null when the audit
            // has no patient entity. The user name is looked up through the user repository only
            // when a user entity is linked; otherwise it is null.
            return dataContextProvider
                .GetNewDataContext()
                .PrescriptionAuditTrailEntities
                .Where(audit => (filter.PatientIds.Contains(audit.Patient) || !filter.PatientIds.Any()) &&
                                (!filter.StartDate.HasValue || filter.StartDate < audit.Timestamp) &&
                                (!filter.EndDate.HasValue || filter.EndDate > audit.Timestamp) &&
                                (filter.EventTypes.Contains(audit.Operation) || !filter.EventTypes.Any()) &&
                                (filter.UserIds.Contains(audit.User) || !filter.UserIds.Any()))
                .Select(audit => new PrescriptionAuditInfoSearchResult
                {
                    Id = audit.Id,
                    PatientId = audit.Patient,
                    PatientName = audit.PatientEntity != null ? FormatFullName.GetFullName(audit.PatientEntity.GivenName, audit.PatientEntity.MiddleName, audit.PatientEntity.FamilyName, serverConfiguration.ShowLastNameFirstInFullName) : null,
                    Operation = (PrescriptionOperation)audit.Operation,
                    TimeStamp = audit.Timestamp,
                    UserId = audit.User,
                    Username = audit.UserEntity != null ? userRepository.GetUserByUserId(audit.User).FullName : null
                })
                .Take(numberOfAuditsToLoad)
                .ToList();
        }

        /// <summary>
        /// Uses a new data context and passes no subject history; SaveAudit calls it.
        /// </summary>
        private List<PrescriptionAuditSubjectInfo> GenerateRestoreAuditSubjectsForPatient(Guid patientId)
        {
            return GenerateRestoreAuditSubjectsForPatient(dataContextProvider.GetNewDataContext(), patientId, null);
        }


        /// <summary>
        /// Updates the already created (Restore) audit with any data in its subjects-collection.
        /// </summary>
        /// <param name="auditRestoreId"></param>
        public void UpdateAuditSubjectsForPatientDischarge(Guid auditRestoreId)
        {
            // Declared as int and compared against the operation column. Only an audit that has
            // this id and is a Restore gets updated.
            const int Restore = (int)PrescriptionOperation.Restore;
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.PrescriptionAuditTrailEntities
                                .FirstOrDefault(t => t.Id == auditRestoreId && t.Operation == Restore);

            if (entity != null)
            {
                // The old subjects are queued for deletion before the regenerated set is queued
                // for insert, and one SubmitChanges writes both. If no Restore audit has the id,
                // nothing changes.
                DeleteAllAuditSubjects(db, auditRestoreId); //Remove "old" subjects.
                PersistAuditSubjects(db, auditRestoreId, GenerateRestoreAuditSubjectsForPatientDischarge(db, entity));

                db.SubmitChanges();
            }
        }
    }
}
