/*
 * Maps a patient's stored cave records into CaveInfo objects and maintains patient identifiers and
 * multidose doctor data. The conversion resolves coded values through the coding systems and looks
 * up users through userRepository. It reads brand ATC data through legemiddelRepository. The
 * update methods each open a fresh data context, change a patient or multidose doctor row and
 * submit it, doing nothing when no row matches. Ident updates can trigger reprocessing of queued
 * messages through messageBacklogHandler. An M921 reply first stamps the doctor's LastM921Time and
 * then forces the reply's pId as the patient's current ident.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using FM.Common;
using FM.Common.Framework;
using FM.Common.DataModel;
using FM.Common.DataModel.M30;
using FM.Common.DataModel.Stds;
using FM.Core.MessageHandlers;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public partial class PatientRepository : IPatientRepository
    {
        /// <summary>
        /// Filters the patient's caves before mapping. With deletedOnly true, only caves whose
        /// IsDeleted is true are kept, minus those with DeletedCave set when
        /// doNotIncludeDeletedCave is true. With deletedOnly false, caves whose IsDeleted is false
        /// or null are kept.
        /// </summary>
        private IList<CaveInfo> ConvertToCaveInfo(PatientEntity patient, bool deletedOnly, bool doNotIncludeDeletedCave = false)
        {
            var caveList = new List<CaveInfo>();

            foreach (var cave in patient.CaveEntities.Where(aCave => deletedOnly ? (aCave.IsDeleted == true && (!doNotIncludeDeletedCave || !aCave.DeletedCave)) : aCave.IsDeleted != true))
            {
                // DeactivatedBy stores a user name. When a matching user is found, that user's
                // FullName is shown, otherwise the raw stored name.
                User deactivatedByUser = null;
                if (!string.IsNullOrEmpty(cave.DeactivatedBy))
                {
                    deactivatedByUser = this.userRepository.GetUserByUserName(cave.DeactivatedBy);
                }

                // Each coded field becomes null when the stored value is empty or matches no
                // entry. RegisteredBy and UpdatedBy each cost a user lookup per cave.
                var caveInfo = new CaveInfo
                {
                    ActiveSubstanceId      = cave.ActiveSubstanceId,
                    ATC                    = (cave.ATC != null ? new CV {S=codingSystems.AtcCodes.Oid, V=cave.ATC, DN=codingSystems.AtcCodes.GetName(cave.ATC)} : null),
                    BrandNameId            = cave.BrandNameId,
                    CaveGroupId            = cave.GroupId,
                    CaveId                 = cave.Id,
                    Description            = cave.Description,
                    InactiveSubstanceReaction = cave.InactiveSubstanceReaction,
                    IsActive               = cave.IsActive,
                    IsHeadOfCaveChain      = cave.IsHeadOfCaveChain,
                    Name                   = cave.Name,
                    RegistrationDate       = cave.RegistrationDate,
                    Signature              = cave.Signature,
                    SignerHprId            = cave.SignerHprId,
                    SignerOrganization     = cave.SignerOrganization,
                    SignerRole             = !string.IsNullOrEmpty(cave.SignerRole) ? CodingSystems.RoleToPatientM25.All.FirstOrDefault(cs => cs.V == cave.SignerRole) : null,
                    Reaksjon               = CodingSystems.CaveReactionTypes.GetByValueOrNull(cave?.Reaksjon),
                    Kilde                  = !string.IsNullOrEmpty(cave.Kilde) ? CodingSystems.CaveKilde.AllValues.Find(kilde => kilde.V == cave.Kilde) : null,
                    UpdatedTimestamp       = cave.UpdatedTimestamp,
                    RegisteredBy           = (cave.RegisteredBy != null) ?  userRepository.GetUserByUserId((Guid)cave.RegisteredBy) : null, // if Registered by is null, then can not find the FullName from here.
                    DeactivatedBy          = (deactivatedByUser != null ? deactivatedByUser.FullName : cave.DeactivatedBy),
                    Likelihood             = cave.Likelihood != null ? CodingSystems.CaveLikelihood.All.FirstOrDefault(l => l.V == cave.Likelihood.ToString()) : null,
                    DeletedForReason       = (cave.DeletedForReason != null ? CodingSystems.VibItemDeletionReason.FromValue(cave.DeletedForReason.Value.ToString()) : null),
                    Disproved              = cave.Disproved,
                    DisprovedComment       = cave.DisprovedComment,
                    Seriousness            = cave.Seriousness != null ? CodingSystems.CaveSeriousness.All.Where(s => s.V == cave.Seriousness.ToString()).Select(s => new CodedString { V = s.V, DN = s.DN }).FirstOrDefault() : null,
                    FirstDiscoveredCode    = CaveFirstDiscoveredCodeConverter.FromChar(cave.FirstDiscoveredCode),
                    FirstDiscoveredAge     = cave.FirstDiscoveredAge,
                    FirstDiscoveredDate    = cave.FirstDiscoveredDate,
                    IsDiscarded            = cave.IsDiscarded,
                    DeletedByUserId        = cave.DeletedBy,
                    UpdatedBy              = (cave.UpdatedBy != null) ?  userRepository.GetUserByUserId((Guid)cave.UpdatedBy) : null,
                    IsDeleted              = cave.IsDeleted
                };

                // A brand ATC is only resolved for brand-name caves not marked as an inactive
                // substance reaction. Medicine data from legemiddelRepository takes precedence
                // over the ATC value stored on the cave.
                if (!string.IsNullOrEmpty(caveInfo.BrandNameId) && !caveInfo.InactiveSubstanceReaction)
                {
                    var championData = this.legemiddelRepository.GetLegemiddelMerkevare(cave.BrandNameId);
                    if (championData?.LegemiddelMerkevare != null)
                    {
                        caveInfo.BrandNameAtc = championData.LegemiddelMerkevare.Atc;
                    }
                    else
                    {
                        caveInfo.BrandNameAtc = !string.IsNullOrWhiteSpace(cave.BrandNameAtc) ? codingSystems.AtcCodes.FromValue(cave.BrandNameAtc) : null;

                        // A stored ATC code found in the code list but lacking a display name gets
                        // one derived from the cave name.
                        if (caveInfo.BrandNameAtc != null && string.IsNullOrEmpty(caveInfo.BrandNameAtc.DN))
                        {
                            // When the name begins with the cave's ATC followed by " - ", the text
                            // after that prefix is used. For example, ATC N02BE01 gives the
                            // ten-character prefix "N02BE01 - ", and Substring starts at index 9.
                            // Any other name is used unchanged.
                            var stripATCofName = cave.ATC + " - ";
                            caveInfo.BrandNameAtc.DN = cave.Name.StartsWith(stripATCofName) ? cave.Name.Substring(stripATCofName.Length-1) : cave.Name;
                        }
                    }
                }

                caveList.Add(caveInfo);
                
                // Details are added after the object is already in the list, which works because
                // the list holds the same instance.
                foreach (var detail in cave.CaveDetailEntities)
                {
                    caveInfo.Details.Add(detail.Details);
                }
            }

            return caveList;
        }

        /// <summary>
        /// Returns the subset of referenceNumbers found on prescriptions belonging to other
        /// patients' treatments. A number used on several such prescriptions appears once per
        /// prescription, and an empty input yields an empty list.
        /// </summary>
        public IEnumerable<string> GetLocallyKnownReferenceNumbers(Guid currentPatientId, IList<string> referenceNumbers)
        {
            var db = dataContextProvider.GetNewDataContext();
            return
                (from t in db.TreatmentEntities
                    from p in db.PrescriptionEntities
                    where
                        t.PatientId != currentPatientId &&
                        p.TreatmentId == t.Id &&
                        referenceNumbers.AsEnumerable().Contains(p.RefNr)
                    select p.RefNr).ToList();
        }

        public void UpdateLastKjLookup(Guid patientId, DateTime newDate, DateTime? newFromDate)
        {
            // Object tracking stays on here because the loaded patient is modified and submitted.
            // A missing patient is silently ignored.
            var db = dataContextProvider.GetNewDataContext();
            var patient = db.PatientEntities.FirstOrDefault(x => x.Id == patientId);
            if (patient != null)
            {
                patient.LastKjLookup = newDate;
                patient.LastKjLookupFromDate = newFromDate;

                db.SubmitChanges();
            }
        }

        public IList<CaveInfo> GetPatientCaveInfo(Guid patientId, bool deletedOnly)
        {
            // Tracking is disabled because the result is only read and converted. The load options
            // must be set before the query runs so the cave entities come with the patient.
            var db =   dataContextProvider.GetNewDataContext();
            db.ObjectTrackingEnabled = false;
            db.LoadOptions = dataLoadOptions;

            return ConvertToCaveInfo(GetPatientCompiledQuery(db, patientId).FirstOrDefault(), deletedOnly);
        }

        public void UpdatePlannedMedicationReview(Guid patientId, DateTime nextReviewDate, bool hasPlannedNextReview)
        {
            // Both fields are written together. nextReviewDate is stored even when
            // hasPlannedNextReview is false.
            var db = dataContextProvider.GetNewDataContext();
            var patient = db.PatientEntities.FirstOrDefault(x => x.Id == patientId);
            if (patient != null)
            {
                patient.HasPlannedNextReview = hasPlannedNextReview;
                patient.PlannedMedicationReview = nextReviewDate;

                db.SubmitChanges();
            }
        }

        public void UpdateIdentsAsNeeded(Guid patientId, string currentId, bool forceAsCurrent)
        {
            // An empty or null id leaves the database and message backlog untouched.
            if (string.IsNullOrEmpty(currentId))
                return;

            var db = dataContextProvider.GetNewDataContext();
            // The data-context overload reports whether stored messages should be retried. Only
            // messages for currentId are then reprocessed.
            var doReProcessQueuedMessage = UpdateIdentsAsNeeded(db, patientId, currentId, null, forceAsCurrent);
            if (doReProcessQueuedMessage)
            {
                this.messageBacklogHandler.ProcessMessagesAsNeeded(new List<string> { currentId });
            }
        }

        /// <summary>
        /// Uses |= rather than || so every ident of the patient is processed even after one reports
        /// a change. Each ident is passed with its type value and without forcing it current.
        /// </summary>
        private static bool UpdateIdents(FmDataContext db, PatientItem patientItem)
        {
            var updated = false;
            foreach (var patientIdent in patientItem.Patient.Ident)
            {
                updated |= UpdateIdentsAsNeeded(db, patientItem.Id, patientIdent.Id, patientIdent.TypeId.V, false);
            }

            // After any change, the in-memory ident list is rebuilt from the database rows so it
            // matches what was stored.
            if (updated) 
            {  
                patientItem.Patient.Ident = new List<FM.Common.DataModel.MsgHead.V2006_05_24.Ident>();
                GetIdentsAndAddToPatient(patientItem.Patient, db.PatientIdentEntities.Where(pe => pe.PatientId == patientItem.Id));
            }
            return updated;
        }

        public List<QueryMultidosePatientChangeInfo> GetLocalActiveMultidoseDoctors()
        {
            var result = new List<QueryMultidosePatientChangeInfo>();
            var db = dataContextProvider.GetNewDataContext();
            db.ObjectTrackingEnabled = false;
            db.LoadOptions = dataLoadOptions;
            var nowDate = clock.Now;
            // A doctor counts as active when ActiveUntil is null or later than now. The doctor
            // must also be referenced by at least one patient's MultidoseDoctorId.
            var multidoseDoctors = db.MultidoseDoctorEntities.Where(md => (md.ActiveUntil == null || md.ActiveUntil > nowDate) &&
                                                               db.PatientEntities.Where(p => p.MultidoseDoctorId.HasValue)
                                                               .Select(p => p.MultidoseDoctorId)
                                                               .Distinct()
                                                               .Contains(md.Id));

            // Distinct works on the Hpr, HerId and LastM921Time triple. Two rows for the same
            // doctor and institution with different LastM921Time values therefore both pass
            // through.
            foreach (var multidoseDoctor in multidoseDoctors.Select(md => new { md.Hpr, md.HerId, md.LastM921Time }).Distinct())
            {
                // Only doctors whose institution exists in this installation and whose HPR id is
                // local are returned for querying.
                if (InstitutionExistsInCurrentInstallation(multidoseDoctor.HerId) && this.userRepository.HprIdIsLocal(multidoseDoctor.Hpr))
                {
                    result.Add(new QueryMultidosePatientChangeInfo(GetLocalUser(multidoseDoctor.Hpr, multidoseDoctor.HerId, true),
                                                                   multidoseDoctor.Hpr,
                                                                   multidoseDoctor.HerId,
                                                                   multidoseDoctor.LastM921Time));
                }
            }

            return result;
        }

        public Guid? UpdateMultidoseDoctorAndPatientIdentsByM921Reply(string hprId, string herId, string pId, IList<string> otherPIds, DateTime m922GenDate)
        {
            Guid? patientRef = null;
            // The doctor's M921 time is recorded even when no patient matches the returned ids.
            UpdateMultidoseDoctorLastM921Time(hprId, herId, m922GenDate);

            // The primary pId comes first, followed by otherPIds, and all of them are used to find
            // a single local patient.
            var allPIds = new List<string> { pId };
            allPIds.AddRange(otherPIds);
            var patientIdByPId = GetPatientIdByPId(allPIds.ToArray());
            if (patientIdByPId.HasValue)
            {
                // The primary pId is forced as the current ident, which may also reprocess queued
                // messages for it.
                UpdateIdentsAsNeeded(patientIdByPId.Value, pId, true);
                patientRef = patientIdByPId;
            }
            return patientRef;
        }

        public void UpdateMultidoseDoctorLastM921Time(string hprId, string herId, DateTime m922GenDate)
        {
            var db = dataContextProvider.GetNewDataContext();
            var nowDate = clock.Now;
            // Every active row with this HPR and HER id pair is stamped with the same generation
            // date.
            var multidoseDoctors = db.MultidoseDoctorEntities.Where(md => (md.ActiveUntil == null || md.ActiveUntil > nowDate) && md.Hpr == hprId && md.HerId == herId);
            foreach (var multidoseDoctor in multidoseDoctors)
            {
                multidoseDoctor.LastM921Time = m922GenDate;
                // SubmitChanges runs once per matching doctor, so each row is committed
                // separately.
                db.SubmitChanges();
            }
        }
    }
}
