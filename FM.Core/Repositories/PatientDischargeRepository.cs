/*
 * Keeps one patient's discharge records. Create stores the discharge-library XML as a document,
 * closes any of the patient's records that are still Open or Awarning, and inserts a new Open
 * record. Get returns the newest active record. SetDischargeStatus, Open and Close each find one
 * record by id and stamp times from the injected clock and the current user's id. Every public
 * method opens its own data context and returns its result through Convert, which adds user full
 * names and a display name built from the organisation hierarchy.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Linq;
    using VALMEBEX.Common.DataModel;
    using FM.Common.DataModel;
    using VALMEBEX.Common.Utilities;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    public class PatientDischargeRepository : IPatientDischargeRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IUserInformation userInformation;
        private readonly FM.Common.Framework.IClock clock;
        private readonly IDocumentRepository documentRepository;
        /// <summary>
        /// Only Create uses this manager, to make and persist an audit restore for the patient; its
        /// id is kept on the new record.
        /// </summary>
        private readonly IManageAuditTrail auditTrailManager;
        private readonly IUserRepository userRepository;
        private readonly IOrganizationHierarchyRepository organizationHierarchyRepository;
        private readonly IPrescriptionAuditTrailRepository auditTrailRepository;
        public PatientDischargeRepository(
            IDataContextProvider dataContextProvider, 
            IUserInformation userInformation, 
            FM.Common.Framework.IClock clock, 
            IDocumentRepository documentRepository, 
            IManageAuditTrail auditTrailManager,
            IUserRepository userRepository, 
            IOrganizationHierarchyRepository organizationHierarchyRepository,
            IPrescriptionAuditTrailRepository auditTrailRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
            this.clock = clock;
            this.documentRepository = documentRepository;
            this.auditTrailManager = auditTrailManager;
            this.userRepository = userRepository;
            this.organizationHierarchyRepository = organizationHierarchyRepository;
            this.auditTrailRepository = auditTrailRepository;
        }

        /// <summary>
        /// The discharge-library document is stored before the data context opens, so it remains
        /// stored even if the later inserts fail.
        /// </summary>
        public PatientDischarge Create(Guid patientId, string organizationUnit, string avdeling, XElement skrivLibVedUtskrivning)
        {
            // The returned id becomes DischargeLibDocumentId on the new record. A null
            // skrivLibVedUtskrivning throws on ToString here, before any record is read or
            // changed.
            var skrivLibVedUtskrivningDocumentId = this.documentRepository.StoreDocument(skrivLibVedUtskrivning.ToString(), "SkrivLibVedUtskrivning");

            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                // Close all other discharge records
                var currentDischarges =
                    context.PatientDischargeEntities.Where(discharge => discharge.PatientId == patientId && (discharge.Status == (short) PatientDischargeStatus.Open || discharge.Status == (short) PatientDischargeStatus.Awarning)).ToList();

                // The closed records are submitted on their own, before the new record is built
                // and inserted, and only when at least one record was found.
                if (currentDischarges.Any())
                {
                    foreach (var discharge in currentDischarges)
                    {
                        discharge.Status = (short) PatientDischargeStatus.Closed;
                        discharge.LastClosedAt = this.clock.Now;
                        // Auto-closing records the current user as CanceledBy, the same as a
                        // manual Closed status.
                        discharge.CanceledBy = this.userInformation.UserId;
                    }

                    context.SubmitChanges();
                }

                // A new record starts Open, with SentAt and SentBy filled in. LastOpenedAt,
                // LastOpenedBy and LastClosedAt stay unset until a later status change, Open or
                // Close call sets them. The audit restore is made and persisted while this object
                // is built, so it is already stored before the insert is submitted.
                var entity = new PatientDischargeEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    DischargeFrom = organizationUnit,
                    Avdeling = avdeling,
                    DischargeLibDocumentId = skrivLibVedUtskrivningDocumentId,
                    PatientId = patientId,
                    SentAt = this.clock.Now,
                    SentBy = this.userInformation.UserId,
                    Status = (short) PatientDischargeStatus.Open,
                    AuditRestoreId = auditTrailManager.GenerateAndPersistAuditRestoreForPatient(patientId)
                };

                context.PatientDischargeEntities.InsertOnSubmit(entity);
                context.SubmitChanges();

                // Convert runs inside the using block, so the user associations it reads are
                // loaded while the context is still open.
                return Convert(entity);
            }
        }

        /// <summary>
        /// This returns the most recently sent discharge that is Open or Awarning, or null if there
        /// is none.
        /// </summary>
        public PatientDischarge Get(Guid patientId)
        {
            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                // Sorting by SentAt in descending order makes FirstOrDefault pick the most
                // recently sent active record. Records that are Closed or Completed are never
                // returned here.
                var patientDischarge =
                    context.PatientDischargeEntities.Where(
                            discharge => discharge.PatientId == patientId && (discharge.Status == (short) PatientDischargeStatus.Open || discharge.Status == (short) PatientDischargeStatus.Awarning))
                        .OrderByDescending(discharge => discharge.SentAt)
                        .Select(discharge => Convert(discharge))
                        .FirstOrDefault();

                return patientDischarge;
            }
        }

        /// <summary>
        /// Maps the stored columns one to one, then adds the sender's and last opener's full names
        /// and the display name. A null entity throws NullReferenceException on the first property
        /// read, which is what an unknown id in SetDischargeStatus, Open or Close leads to.
        /// </summary>
        private PatientDischarge Convert(PatientDischargeEntity entity)
        {
            var patientDischarge = new PatientDischarge
            {
                Id = entity.Id,
                PatientId = entity.PatientId,
                Status = (PatientDischargeStatus) entity.Status,
                CanceledBy = entity.CanceledBy,
                DischargeFrom = entity.DischargeFrom,
                DischargeLibDocumentId = entity.DischargeLibDocumentId,
                LastClosedAt = entity.LastClosedAt,
                LastOpenedAt = entity.LastOpenedAt,
                LastOpenedBy = entity.LastOpenedBy,
                SentAt = entity.SentAt,
                SentBy = entity.SentBy
            };

            // The names are looked up through the associated user entities, so a record that has
            // never been opened gets a null LastOpenedByDesc.
            patientDischarge.SentByDesc = (entity.UserEntitySentBy != null ? this.userRepository.GetFullNameByUserId(entity.UserEntitySentBy.Id) : null);
            patientDischarge.LastOpenedByDesc = (entity.UserEntityLastOpenedBy != null ? this.userRepository.GetFullNameByUserId(entity.UserEntityLastOpenedBy.Id) : null);
            // LastActionTime always copies LastOpenedAt. Close sets LastClosedAt but leaves
            // LastOpenedAt as it was, so closing alone does not change LastActionTime.
            patientDischarge.LastActionTime = entity.LastOpenedAt;

            patientDischarge.AuditRestoreId = entity.AuditRestoreId;

            // An unknown organisation gives an empty name; the comparison with "" below depends on
            // this.
            var dischargeFrom = this.organizationHierarchyRepository.GetHierarchyOrganizationbyResh(entity.DischargeFrom)?.Name??"";

            // The name always begins with a space. For example "Unit" and "Ward" give " Unit -
            // Ward,", only "Ward" gives "  Ward,", and only "Unit" gives " Unit".
            patientDischarge.DischargeFromName = $" {dischargeFrom}";
            // The dash is used only when both the organisation name and Avdeling are present; with
            // a blank Avdeling nothing is appended at all.
            patientDischarge.DischargeFromName += dischargeFrom != "" && !string.IsNullOrWhiteSpace(entity.Avdeling)
                ? $" - {entity.Avdeling},"
                : !string.IsNullOrWhiteSpace(entity.Avdeling)
                    ? $" {entity.Avdeling},"
                    : ""; 

            return patientDischarge;
        }

        public PatientDischarge SetDischargeStatus(Guid patientDischargeId, PatientDischargeStatus status)
        {
            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                // An unknown id skips the update, and null is then passed to Convert below.
                var entity = context.PatientDischargeEntities.Where(discharge => discharge.Id == patientDischargeId).FirstOrDefault();

                if (entity != null)
                {
                    // The new status is written whatever its value, even when it matches the
                    // current one. Each call with Awarning, Completed or Closed overwrites the
                    // earlier timestamps.
                    entity.Status = (short) status;

                    // Awarning counts as an opening, Completed records only the close time, and
                    // Closed also records who cancelled. Other statuses change only the status.
                    if (status == PatientDischargeStatus.Awarning)
                    {
                        entity.LastOpenedAt = this.clock.Now;
                        entity.LastOpenedBy = this.userInformation.UserId;
                    }
                    else if (status == PatientDischargeStatus.Completed)
                    {
                        entity.LastClosedAt = this.clock.Now;
                    }
                    else if (status == PatientDischargeStatus.Closed)
                    {
                        entity.LastClosedAt = this.clock.Now;
                        entity.CanceledBy = this.userInformation.UserId;
                    }

                    context.SubmitChanges();
                }

                return Convert(entity);
            }
        }

        /// <summary>
        /// This records who opened the record and when, without changing its status.
        /// </summary>
        public PatientDischarge Open(Guid patientDischargeId)
        {
            using(var context = this.dataContextProvider.GetNewDataContext())
            { 
                // Opening leaves Status and LastClosedAt untouched. Calling it again simply moves
                // LastOpenedAt and LastOpenedBy to the latest call.
                var entity = context.PatientDischargeEntities.Where(discharge => discharge.Id == patientDischargeId).FirstOrDefault();

                if (entity != null)
                {
                    entity.LastOpenedAt = this.clock.Now;
                    entity.LastOpenedBy = this.userInformation.UserId;
                    context.SubmitChanges();
                }

                return Convert(entity);
            }
        }

        public PatientDischarge Close(Guid patientDischargeId)
        {
            using (var context = this.dataContextProvider.GetNewDataContext())
            { 
                var entity = context.PatientDischargeEntities.Where(discharge => discharge.Id == patientDischargeId).FirstOrDefault();

                if (entity != null)
                {
                    // Closing stamps the time and makes the current user the last opener, but
                    // leaves the status unchanged.
                    entity.LastClosedAt = this.clock.Now;

                    // Might be opened automatically if decision to close the record , Missing event opened when was thinking abotu closing
                    if (entity.LastOpenedBy != this.userInformation.UserId)
                    {
                        // Either way LastOpenedBy ends up as the current user. LastOpenedAt is not
                        // updated, so after this it can hold the time of an earlier opening by a
                        // different user.
                        entity.LastOpenedBy = this.userInformation.UserId;
                    }

                    context.SubmitChanges();
                }

                return Convert(entity);
            }
        }
    }
}
