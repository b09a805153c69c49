namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.EpjApi;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Common.Framework.I18N;
    using FM.Common.Framework.Logging;
    using FM.Common.Utilities;
    using FM.Core.MessageHandlers;
    using FM.Core.Repositories.Impl;

    using VALMEBEX.Common.DataModel;

    /// <summary>
    /// The patient repository's own half: what it is made of, and the loading, finding, counting and saving of
    /// patients, idents and caves that the other pieces of the class call.
    /// </summary>
    public partial class PatientRepository : IPatientRepository
    {
        /// <summary>
        /// One patient row by id; the caller sets the load options on its context first.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, IQueryable<PatientEntity>> GetPatientCompiledQuery =
            CompiledQuery.Compile((FmDataContext db, Guid patientId) => db.PatientEntities.Where(p => p.Id == patientId));

        private readonly IDataContextProvider dataContextProvider;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IPatientDischargeRepository dischargeRepository;
        private readonly IHelfoApplicationRepository helfoAppRepo;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IClock clock;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IUserRepository userRepository;
        private readonly IInstitutionRepository institutionRepository;
        private readonly IUserInformation userInformation;
        private readonly I18NProperties i18N;
        private readonly IServiceLocator serviceLocator;
        private readonly ILog log;
        private readonly ICodingSystems codingSystems;
        private readonly ILegemiddelRepository legemiddelRepository;

        /// <summary>
        /// A patient is read with its cave rows and their details in the same round trip. One instance for all:
        /// a compiled query runs only on contexts with the load options it first ran with.
        /// </summary>
        private static readonly DataLoadOptions dataLoadOptions = CreateLoadOptions();

        public PatientRepository(
            IDataContextProvider dataContextProvider,
            IServerConfiguration serverConfiguration,
            IPatientDischargeRepository dischargeRepository,
            IHelfoApplicationRepository helfoAppRepo,
            IM25MessagesRepository m25MessagesRepository,
            IClock clock,
            IInstitutionInformation institutionInformation,
            IUserRepository userRepository,
            IInstitutionRepository institutionRepository,
            IUserInformation userInformation,
            IServiceLocator serviceLocator,
            ILog log,
            ICodingSystems codingSystems,
            ILegemiddelRepository legemiddelRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.serverConfiguration = serverConfiguration;
            this.dischargeRepository = dischargeRepository;
            this.helfoAppRepo = helfoAppRepo;
            this.m25MessagesRepository = m25MessagesRepository;
            this.clock = clock;
            this.institutionInformation = institutionInformation;
            this.userRepository = userRepository;
            this.institutionRepository = institutionRepository;
            this.userInformation = userInformation;
            this.serviceLocator = serviceLocator;
            this.log = log;
            this.codingSystems = codingSystems;
            this.legemiddelRepository = legemiddelRepository;
            this.i18N = I18NProperties.Instance;
        }

        private static DataLoadOptions CreateLoadOptions()
        {
            var options = new DataLoadOptions();
            options.LoadWith<PatientEntity>(p => p.CaveEntities);
            options.LoadWith<CaveEntity>(c => c.CaveDetailEntities);
            return options;
        }

        /// <summary>
        /// The message backlog handler reads patients itself, so it is asked for when it is used, not when the
        /// repository is made.
        /// </summary>
        private IAsyncMessageBacklogHandler messageBacklogHandler => this.serviceLocator.Get<IAsyncMessageBacklogHandler>();

        public PatientItem GetPatientById(Guid id, bool doNotIncludeDeletedCave = false)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.LoadOptions = dataLoadOptions;
            return ConvertToPatientItem(GetPatientCompiledQuery(db, id).FirstOrDefault(), doNotIncludeDeletedCave);
        }

        /// <summary>
        /// Null when no patient has the id.
        /// </summary>
        public PatientLimitedInfo GetPatientLimitedInfoById(Guid id)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.ObjectTrackingEnabled = false;
            var patient = db.PatientEntities.FirstOrDefault(p => p.Id == id);
            if (patient == null)
            {
                return null;
            }

            var idents = patient.PatientIdentEntities.ToList();
            Func<CodedValue, PatientIdentEntity> identOfType = type => idents.FirstOrDefault(i => i.IdentityType == type.V);
            var queryResult = Tuple.Create(
                Tuple.Create(patient.GivenName, patient.MiddleName, patient.FamilyName),
                patient.Gender,
                new Tuple<DateTime?, DateTime?, DateTime?, DateTime?, bool, bool, bool>(
                    patient.DateOfBirth,
                    patient.LastM95Time,
                    patient.LastLimitedM95Time,
                    patient.LastKjLookup,
                    patient.LastRfLookupWithM251.GetValueOrDefault(),
                    patient.LastRfLookupWithM252.GetValueOrDefault(),
                    patient.PllRegistered.GetValueOrDefault()),
                Tuple.Create(
                    identOfType(CodingSystems.Identity.Fnr) ?? identOfType(CodingSystems.Identity.Ssn),
                    identOfType(CodingSystems.Identity.Dnr),
                    identOfType(CodingSystems.Identity.Hnr),
                    identOfType(CodingSystems.Identity.Xxx),
                    idents.Select(i => i.IdentityValue).ToList()),
                patient.MultidoseDoctorEntity);
            return ConvertToPatientLimitedInfo(id, serverConfiguration.ShowLastNameFirstInFullName, queryResult);
        }

        /// <summary>
        /// The patient that holds any of the ident values, whatever their type; the first value that matches wins.
        /// </summary>
        public PatientItem FindPatientFromIds(IEnumerable<Ident> idents)
        {
            var db = dataContextProvider.GetNewDataContext();
            foreach (var ident in idents)
            {
                var identValue = ident.Id;
                var patientId = db.PatientIdentEntities.Where(i => i.IdentityValue == identValue).Select(i => (Guid?)i.PatientId).FirstOrDefault();
                if (patientId.HasValue)
                {
                    return GetPatientById(patientId.Value);
                }
            }

            return null;
        }

        public IList<Guid> GetAllPatientIds()
        {
            return dataContextProvider.GetNewDataContext().PatientEntities.Select(p => p.Id).ToList();
        }

        /// <summary>
        /// The patient that holds one of the idents with its type; the idents are tried in the order given.
        /// </summary>
        public PatientItem FindPatientFromIdent(IEnumerable<Ident> idents)
        {
            var db = dataContextProvider.GetNewDataContext();
            foreach (var typeId in idents.Where(i => i.TypeId != null).Select(i => i.TypeId).Distinct())
            {
                var patient = TryGetPatientWithIdent(db, idents, typeId);
                if (patient != null)
                {
                    return patient;
                }
            }

            return null;
        }

        public Guid? FindPatientIdFromIdent(IEnumerable<Ident> idents)
        {
            var db = dataContextProvider.GetNewDataContext();
            foreach (var ident in idents.Where(i => i.TypeId != null))
            {
                var identityType = ident.TypeId.V;
                var identityValue = ident.Id;
                var patientId = db.PatientIdentEntities
                    .Where(i => i.IdentityType == identityType && i.IdentityValue == identityValue)
                    .Select(i => (Guid?)i.PatientId)
                    .FirstOrDefault();
                if (patientId.HasValue)
                {
                    return patientId;
                }
            }

            return null;
        }

        public bool PatientExists(Pasient pasient)
        {
            var idents = pasient.Id.Select(ident => new Ident(ident.Id, (FM.Common.DataModel.MsgHead.V2006_05_24.CV)ident.TypeId)).ToList();
            return FindPatientIdFromIdent(idents).HasValue;
        }

        public bool PatientIdentIdExists(List<string> identIds)
        {
            return dataContextProvider.GetNewDataContext().PatientIdentEntities.Any(i => identIds.Contains(i.IdentityValue));
        }

        /// <summary>
        /// Removes every patient with its idents and caves.
        /// </summary>
        public void DeleteAll()
        {
            var db = dataContextProvider.GetNewDataContext();
            db.CaveDetailEntities.DeleteAllOnSubmit(db.CaveDetailEntities);
            db.CaveEntities.DeleteAllOnSubmit(db.CaveEntities);
            db.PatientIdentEntities.DeleteAllOnSubmit(db.PatientIdentEntities);
            db.PatientEntities.DeleteAllOnSubmit(db.PatientEntities);
            db.SubmitChanges();
        }

        public void SaveCaveInfo(Guid patientId, CaveInfo caveInfo, bool updatedFromM25, bool fromSkrivCave = false)
        {
            SaveCaveInfos(patientId, new[] { caveInfo }, updatedFromM25, fromSkrivCave);
        }

        /// <summary>
        /// The original entry stays as history: it is no longer the head of its chain, and the new entry is stored
        /// as a new row at the head of the same chain.
        /// </summary>
        public void SaveCaveInfoWithOriginalAsHistory(Guid patientId, CaveInfo caveInfo, CaveInfo originalCaveInfo, bool updatedFromM25)
        {
            originalCaveInfo.IsHeadOfCaveChain = false;
            caveInfo.CaveId = Guid.Empty;
            caveInfo.CaveGroupId = originalCaveInfo.CaveGroupId;
            caveInfo.IsHeadOfCaveChain = true;
            SaveCaveInfos(patientId, new[] { originalCaveInfo, caveInfo }, updatedFromM25, false);
        }

        /// <summary>
        /// Stores the entries beside the patient's other caves (an entry with a known CaveId replaces the stored
        /// one). A change made here, not received in an M25, puts the patient's list on the M25 changed list.
        /// </summary>
        public void SaveCaveInfos(Guid patientId, IEnumerable<CaveInfo> caveInfos, bool updatedFromM25, bool fromSkrivCave)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.LoadOptions = dataLoadOptions;
            StageCaveInfos(db, patientId, caveInfos);
            db.SubmitChanges();

            if (!updatedFromM25)
            {
                SetPatientLibUpdated(patientId, Guid.Empty);
            }
        }

        /// <summary>
        /// Inserts the patients, with their idents, as new rows in one bulk operation each.
        /// </summary>
        public void BulkInsert(IEnumerable<PatientItem> patients)
        {
            var patientList = patients.ToList();
            var db = dataContextProvider.GetNewDataContext();
            db.PatientEntities.BulkInsert(patientList.Select(obj => new PatientEntity
            {
                Id = obj.Id,
                DateOfBirth = obj.Patient.DateOfBirth,
                FamilyName = obj.Patient.FamilyName,
                GivenName = obj.Patient.GivenName,
                MiddleName = obj.Patient.MiddleName,
                Gender = obj.Patient.Sex?.V,
                Nationality = obj.Patient.Nationality?.V,
                Frikort = obj.Frikort,
                HasUnstructuredHistory = obj.HasUnstructuredHistory,
                EpjPatientHash = obj.EpjPasientHash,
                ShipmentLocationId = obj.ShipmentLocationId,
                ExcludeFromMedicationReview = obj.ExcludeFromMedicationReview,
                PllRegistered = obj.PllRegistered,
            }));
            db.PatientIdentEntities.BulkInsert(patientList.SelectMany(obj => obj.Patient.Ident.Select(ident => new PatientIdentEntity
            {
                Id = SequentialGuid.NewGuid(),
                PatientId = obj.Id,
                IdentityType = ident.TypeId.V,
                IdentityValue = ident.Id,
                IsCurrent = true
            })));
        }

        /// <summary>
        /// All patients' caves are staged on one data context and written in one submit.
        /// </summary>
        public void BulkInsertCaveInfos(IEnumerable<Tuple<Guid, IList<CaveInfo>>> patientIdsAndCaveInfos)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.LoadOptions = dataLoadOptions;
            foreach (var patientIdAndCaveInfos in patientIdsAndCaveInfos)
            {
                StageCaveInfos(db, patientIdAndCaveInfos.Item1, patientIdAndCaveInfos.Item2);
            }

            db.SubmitChanges();
        }

        public int NumberOfPatients()
        {
            return dataContextProvider.GetNewDataContext().PatientEntities.Count();
        }

        /// <summary>
        /// The admission is recorded for the current institution; another institution does not see it
        /// (GetLastReceivedAdmissionDateTime).
        /// </summary>
        public void UpdateLastReceivedAdmission(Guid patientId, DateTime admissionDate, string organization, string orgReshId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var patient = db.PatientEntities.FirstOrDefault(p => p.Id == patientId);
            if (patient != null)
            {
                patient.LastReceivedAdmissionDateTime = admissionDate;
                patient.AdmissionOrganization = organization;
                patient.AdmissionOrganizationReshId = orgReshId;
                patient.AdmissionInstitutionId = institutionInformation.GetCurrentInstitution()?.InstitutionId;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// The latest change of the patient's caves, of its medication list (the prescription versions made on its
        /// treatments) and of its rates.
        /// </summary>
        public PatientUpdateTimes GetTimestampsForLatestPatientUpdates(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return new PatientUpdateTimes
            {
                LastCaveUpdate = db.CaveEntities.Where(c => c.PatientId == patientId).Max(c => (DateTime?)c.UpdatedTimestamp),
                LastVibUpdate = (from t in db.TreatmentEntities
                                 from p in t.PrescriptionEntities
                                 from v in db.PrescriptionVersionEntities
                                 where t.PatientId == patientId && v.PrescriptionId == p.Id
                                 select (DateTime?)v.Created).Max(),
                RateUpdate = db.PatientRateRecordEntities.Where(r => r.PatientId == patientId).Max(r => (DateTime?)r.Registered)
            };
        }

        public bool UpdateAllReceivedM25GeneralCommentsToSeen(Guid patientId, Guid userId, DateTime created)
        {
            var db = dataContextProvider.GetNewDataContext();
            var unseen = db.PatientMessageEntities.Where(m => m.PatientId == patientId && !m.Outgoing && !m.Seen && m.Created <= created).ToList();
            var now = clock.Now;
            foreach (var message in unseen)
            {
                message.Seen = true;
                message.SeenAt = now;
                message.SeenBy = userId;
            }

            db.SubmitChanges();
            return unseen.Any();
        }

        /// <summary>
        /// The outgoing comment not sent yet (M25MessagesRepository stamps it as sent with the next M25.1), or
        /// null.
        /// </summary>
        public PatientM25GeneralComment GetM25GeneralCommentToSend(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return db.PatientMessageEntities
                .Where(m => m.PatientId == patientId && m.Outgoing && !m.Seen && !m.SentAt.HasValue && !m.Deleted)
                .OrderByDescending(m => m.Created)
                .ToList()
                .Select(m => new PatientM25GeneralComment
                {
                    Id = m.Id,
                    Message = m.Message,
                    Created = m.Created,
                    SeenAt = m.SeenAt,
                    SeenBy = m.SeenBy,
                    Seen = m.Seen,
                    Outgoing = m.Outgoing,
                    SentAt = m.SentAt,
                    IsPllMessage = m.IsPllComment
                })
                .FirstOrDefault();
        }

        /// <summary>
        /// The unsent comment is replaced by the new text (an empty text deletes it). True when stored data
        /// changed.
        /// </summary>
        public bool RegisterNewOutgoingM25GeneralComment(Guid patientId, string message)
        {
            var db = dataContextProvider.GetNewDataContext();
            var unsent = db.PatientMessageEntities.FirstOrDefault(m => m.PatientId == patientId && m.Outgoing && !m.Seen && !m.SentAt.HasValue && !m.Deleted);
            if (unsent != null && unsent.Message == message)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(message))
            {
                if (unsent == null)
                {
                    return false;
                }

                unsent.Deleted = true;
            }
            else if (unsent != null)
            {
                unsent.Message = message;
                unsent.Created = clock.Now;
            }
            else
            {
                db.PatientMessageEntities.InsertOnSubmit(new PatientMessageEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    PatientId = patientId,
                    Message = message,
                    Created = clock.Now,
                    Outgoing = true
                });
            }

            db.SubmitChanges();
            return true;
        }

        private DateTime? GetLatestMedicationReviewDate(Guid patientId)
        {
            return dataContextProvider.GetNewDataContext().MedicationReviewEntities
                .Where(x => x.PatientId == patientId)
                .Max(x => (DateTime?)x.ReviewDate);
        }

        /// <summary>
        /// Drafts waiting to be signed: prescriptions whose latest version is a draft, a draft recall or a
        /// proposal to discontinue, and recall drafts.
        /// </summary>
        private bool PatientHasDrafts(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var draftState = VibItemStates.Draft.V;
            var hasDraftVersions = (from t in db.TreatmentEntities
                                    from p in t.PrescriptionEntities
                                    from v in db.PrescriptionVersionEntities
                                    where t.PatientId == patientId && v.Id == p.LastVibItemId && (p.IsDeleted == null || p.IsDeleted == false)
                                          && (v.CurrentState == draftState || v.IsDraftRecall == true || v.IsProposedToSeponate == true)
                                    select v.Id).Any();
            return hasDraftVersions || db.PrescriptionDraftEntities.Any(d => d.PatientId == patientId);
        }

        /// <summary>
        /// The patient that holds one of the ids, the first id that matches winning.
        /// </summary>
        private Guid? GetPatientIdByPId(string[] pIds)
        {
            var db = dataContextProvider.GetNewDataContext();
            foreach (var pId in pIds)
            {
                var patientId = db.PatientIdentEntities.Where(i => i.IdentityValue == pId).Select(i => (Guid?)i.PatientId).FirstOrDefault();
                if (patientId.HasValue)
                {
                    return patientId;
                }
            }

            return null;
        }

        /// <summary>
        /// Gives the patient the ident when it does not hold it yet (of the given type, or the type the value
        /// validates as) and, with forceAsCurrent, makes it the current one of its type. True when a new ident was
        /// stored, as queued messages for it can now be matched. The changes are staged on db; the caller submits.
        /// </summary>
        private static bool UpdateIdentsAsNeeded(FmDataContext db, Guid patientId, string identValue, string identType, bool forceAsCurrent)
        {
            var type = identType ?? IdentHelper.ValidateActualIdType(identValue);
            var patientIdents = db.PatientIdentEntities.Where(i => i.PatientId == patientId).ToList();
            var existing = patientIdents.FirstOrDefault(i => i.IdentityValue == identValue && i.IdentityType == type);
            var added = false;
            if (existing == null)
            {
                existing = new PatientIdentEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    PatientId = patientId,
                    IdentityType = type,
                    IdentityValue = identValue,
                    IsCurrent = true
                };
                db.PatientIdentEntities.InsertOnSubmit(existing);
                added = true;
            }

            if (forceAsCurrent)
            {
                foreach (var other in patientIdents.Where(i => i.IdentityType == type && i != existing))
                {
                    other.IsCurrent = false;
                }

                existing.IsCurrent = true;
            }

            if (added || forceAsCurrent)
            {
                db.SubmitChanges();
            }

            return added;
        }

        /// <summary>
        /// The patients' latest change in their prescriptions' audit trail, and the name of its maker.
        /// </summary>
        private static Dictionary<Guid, LastLocalChange> GetPatientsLastChangedBy(FmDataContext db, HashSet<Guid> patientIds)
        {
            var ids = patientIds.ToList();
            var latest = db.PrescriptionAuditTrailEntities
                .Where(a => ids.Contains(a.Patient))
                .GroupBy(a => a.Patient)
                .Select(g => g.OrderByDescending(a => a.Timestamp).FirstOrDefault())
                .ToList();
            return latest.ToDictionary(
                a => a.Patient,
                a => new LastLocalChange
                {
                    ChangeTime = a.Timestamp,
                    ChangedBy = db.UserEntities.FirstOrDefault(u => u.Id == a.User)?.GetUserFullname(db)
                });
        }

        /// <summary>
        /// When the patients last changed: the latest of their prescriptions' audit trail, their caves and their
        /// prescription versions. Patients with none of them are left out.
        /// </summary>
        private static Dictionary<Guid, DateTime> GetPatientsLastUpdateTime(FmDataContext db, IEnumerable<Guid> patientIds)
        {
            var ids = patientIds.ToList();
            var times = db.PrescriptionAuditTrailEntities.Where(a => ids.Contains(a.Patient)).Select(a => new { PatientId = a.Patient, Time = a.Timestamp }).ToList();
            times.AddRange(db.CaveEntities.Where(c => ids.Contains(c.PatientId)).Select(c => new { PatientId = c.PatientId, Time = c.UpdatedTimestamp }));
            times.AddRange(from t in db.TreatmentEntities
                           from p in t.PrescriptionEntities
                           from v in db.PrescriptionVersionEntities
                           where ids.Contains(t.PatientId) && v.PrescriptionId == p.Id
                           select new { PatientId = t.PatientId, Time = v.Created });
            return times.GroupBy(x => x.PatientId).ToDictionary(g => g.Key, g => g.Max(x => x.Time));
        }

        /// <summary>
        /// What waits for attention on each patient: drafts, the signing queue, messages on their way to the
        /// prescription intermediary (M1/M5) or refused by it, a changed delivery mode and unseen M25 comments.
        /// Every patient asked about gets an entry.
        /// </summary>
        private static Dictionary<Guid, LocalChanges> GetPatientsWithLocalChanges(FmDataContext db, HashSet<Guid> patientIds)
        {
            var ids = patientIds.ToList();
            var draft = VibItemStates.Draft.V;
            var pending = new[] { VibItemStates.M1Pending.V, VibItemStates.M5Pending.V };
            var failed = new[] { VibItemStates.M1Failed.V, VibItemStates.M5Failed.V };
            var imported = CodingSystems.PrescriptionType.ImportedPrescription.V;

            var versions = (from t in db.TreatmentEntities
                            from p in t.PrescriptionEntities
                            from v in db.PrescriptionVersionEntities
                            where ids.Contains(t.PatientId) && v.Id == p.LastVibItemId && (p.IsDeleted == null || p.IsDeleted == false)
                            select new { t.PatientId, v.CurrentState, v.PrescriptionType, v.IsProposedToSeponate, v.M253ChangedDeliveryMode })
                .ToList();
            var signing = new HashSet<Guid>(db.SigningQueueEntities.Where(s => ids.Contains(s.PatientId)).Select(s => s.PatientId));
            var messages = new HashSet<Guid>(db.PatientMessageEntities.Where(m => ids.Contains(m.PatientId) && !m.Outgoing && !m.Seen && !m.Deleted).Select(m => m.PatientId));

            return ids.ToDictionary(
                id => id,
                id =>
                {
                    var patientVersions = versions.Where(v => v.PatientId == id).ToList();
                    return new LocalChanges
                    {
                        NeedsLibSigning = signing.Contains(id),
                        ImportDraft = patientVersions.Any(v => v.CurrentState == draft && v.PrescriptionType == imported),
                        PrescriptionDraft = patientVersions.Any(v => v.CurrentState == draft && v.PrescriptionType != imported),
                        StopDraft = patientVersions.Any(v => v.IsProposedToSeponate == true),
                        M1OrM5OnQueue = patientVersions.Any(v => pending.Contains(v.CurrentState)),
                        NegativeReplayFromSlv = patientVersions.Any(v => failed.Contains(v.CurrentState)),
                        DeliveryTypeChanged = patientVersions.Any(v => v.M253ChangedDeliveryMode),
                        M25Attention = messages.Contains(id)
                    };
                });
        }

        /// <summary>
        /// Stages the entries among the patient's stored caves (deleted ones included, so that none is removed)
        /// through UpdateCaveInfo.
        /// </summary>
        private void StageCaveInfos(FmDataContext db, Guid patientId, IEnumerable<CaveInfo> caveInfos)
        {
            var patient = GetPatientCompiledQuery(db, patientId).First();
            var caves = ConvertToCaveInfo(patient, false).Concat(ConvertToCaveInfo(patient, true)).ToList();
            foreach (var caveInfo in caveInfos)
            {
                var index = caves.FindIndex(c => c.CaveId != Guid.Empty && c.CaveId == caveInfo.CaveId);
                if (index >= 0)
                {
                    caves[index] = caveInfo;
                }
                else
                {
                    caves.Add(caveInfo);
                }
            }

            UpdateCaveInfo(db, new PatientItem { Id = patientId, CaveInfoIncludingDiscarded = caves }, patient);
        }
    }
}
