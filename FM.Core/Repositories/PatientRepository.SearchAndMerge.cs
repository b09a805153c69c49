/*
 * Maintains per-patient lookup and subscription bookkeeping, runs free-text patient searches, and
 * merges duplicate patients. Each update method opens a fresh data context, loads the patient row
 * by Id, changes a few columns and submits; if no row matches it does nothing. Search narrows on
 * the first term with a SQL LIKE query, then refines in memory with each further term before both
 * public search methods convert the rows. Merging resolves both patients from their idents and
 * then either calls MergePatientsDb or, when no separate primary exists, copies idents onto the
 * secondary.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;
using FM.Common.Framework.Logging;
using FM.Core.Repositories.Impl;
using Ident = FM.Common.DataModel.MsgHead.V2006_05_24.Ident;

namespace FM.Core.Repositories
{
    public partial class PatientRepository : IPatientRepository
    {
        /// <summary>
        /// Copies the M8 subscription flag, its date and the last registered fastlege id from the
        /// item onto the stored row; an unknown Id changes nothing.
        /// </summary>
        public void UpdateM8Permissions(PatientItem obj)
        {
            var dataContext = dataContextProvider.GetNewDataContext();

            var entity = dataContext.PatientEntities.Where(item => item.Id == obj.Id).FirstOrDefault();
            if (entity != null)
            {
                entity.PermissionToReceiveM8 = obj.IsSubscribingToReceiveM8;
                entity.PermissionToReceiveM8Date = obj.M8SubscriptionDate;
                entity.LastRegisteredFastlegeId = obj.LastRegisteredFastlegeId;
                dataContext.SubmitChanges();
            }
        }

        public void LogM95Time(Guid patientId, DateTime time, bool includedM251, bool includedM252, bool? wasLimited)
        {
            var dataContext = dataContextProvider.GetNewDataContext();

            var entity = dataContext.PatientEntities.FirstOrDefault(x => x.Id == patientId);
            if (entity != null)
            {
                // A null wasLimited counts as not limited, so only an explicit true writes
                // LastLimitedM95Time; false and null both write LastM95Time.
                if (wasLimited ?? false)
                {
                    entity.LastLimitedM95Time = time;
                }
                else
                {
                    entity.LastM95Time = time;
                }

                entity.LastRfLookupWithM251 = includedM251;
                entity.LastRfLookupWithM252 = includedM252;
                // Records the current user as the one who did the lookup, alongside the two M25
                // flags.
                entity.LastLookupDoneByUser = userInformation.UserId;

                dataContext.SubmitChanges();
            }
        }

        public void UpdateLastRfLookupM25Information(Guid patientId, bool includedM251, bool includedM252)
        {
            var dataContext = dataContextProvider.GetNewDataContext();

            var entity = dataContext.PatientEntities.FirstOrDefault(x => x.Id == patientId);
            if (entity != null)
            {
                entity.LastRfLookupWithM251 = includedM251;
                entity.LastRfLookupWithM252 = includedM252;
                dataContext.SubmitChanges();
            }
        }

        public bool LastLookupWasFromKj(Guid patientId)
        {
            var patientEntity = dataContextProvider
                .GetNewDataContext()
                .PatientEntities
                .FirstOrDefault(x => x.Id == patientId);

            var kjLookupWasNewer = false;
            if (patientEntity != null)
            {
                // True only when a KJ lookup time exists and neither M95 time is later; a null M95
                // time compares as false and so never outweighs it. Example: LastKjLookup 10:00,
                // LastM95Time 09:00, LastLimitedM95Time null gives true; LastM95Time 11:00 gives
                // false.
                kjLookupWasNewer = patientEntity.LastKjLookup != null &&
                                   !(patientEntity.LastM95Time > patientEntity.LastKjLookup) &&
                                   !(patientEntity.LastLimitedM95Time > patientEntity.LastKjLookup);
            }

            return kjLookupWasNewer;
        }

        public Tuple<PatientItem, bool> GetPatientWithVibItemDeletedStatus(Guid patientId)
        {
            // The patient and the deleted-VIB flag come from two separate calls and are returned
            // together as a pair.
            PatientItem patient = GetPatientById(patientId, false);
            bool deleted = PatientHasDeletedVibItem(patientId);
            return new Tuple<PatientItem, bool>(patient, deleted);
        }

        private List<PatientEntity> GetPatientEntities(string searchCriteria, int maxCount)
        {
            var dataContext = dataContextProvider.GetNewDataContext();

            // Splitting with an empty separator array splits on whitespace, and empty entries are
            // dropped. Example: "ola  hansen" gives ["OLA", "HANSEN"] after upper-casing.
            List<string> terms = searchCriteria.Split(new char[0], StringSplitOptions.RemoveEmptyEntries).ToList();
            terms = terms.ConvertAll(x => x.ToUpper());

            // Only the first term goes to the database, wrapped as "%OLA%"; with no terms it
            // becomes "%%".
            string firstTerm = string.Format("%{0}%", terms.FirstOrDefault());

            // The SelectMany pairs each patient with each of its ident rows, so a patient with no
            // ident rows cannot match. Names match on trimmed, upper-cased values; ident values
            // match unless the ident type is Identity.Xxx.V. Distinct collapses patients that
            // matched through several idents.
            List<PatientEntity> patientList = dataContext.PatientEntities
                .SelectMany(patient => patient.PatientIdentEntities, (patient, ident) => new { patient, ident })
                .Where(x =>
                       SqlMethods.Like(x.patient.GivenName.Trim().ToUpper(), firstTerm) ||
                       SqlMethods.Like(x.patient.MiddleName.Trim().ToUpper(), firstTerm) ||
                       SqlMethods.Like(x.patient.FamilyName.Trim().ToUpper(), firstTerm) ||
                       (x.ident.IdentityType != Identity.Xxx.V && SqlMethods.Like(x.ident.IdentityValue.ToUpper(), firstTerm))
                )
                .Select(x => x.patient)
                .Distinct()
                .ToList();

            if (terms.Count > 1)
            {
                // multiple search terms -> filter the result further by the additional terms
                foreach (string term in terms.Skip(1))
                {
                    // Each later term runs in memory and must appear in the given, middle or
                    // family name; ident values are not checked here. A null middle name is
                    // treated as empty. Example: "HANSEN" keeps a patient found by "%OLA%" only if
                    // one of the names contains HANSEN.
                    patientList = patientList.SelectMany(patient => patient.PatientIdentEntities, (patient, ident) => new { patient, ident })
                        .Where(x => x.patient.GivenName.Trim().ToUpper().Contains(term) ||
                               (x.patient.MiddleName ?? string.Empty).Trim().ToUpper().Contains(term) ||
                               x.patient.FamilyName.Trim().ToUpper().Contains(term))
                        .Select(x => x.patient)
                        .Distinct().ToList();
                }
            }

            // maxCount is applied only after all terms have filtered the list, so every first-term
            // match is loaded before it is cut.
            return patientList.Take(maxCount).ToList();
            
        }

        public IList<PatientItem> GetPatients(string searchCriteria, int maxCount)
        {
            var patientEntities = GetPatientEntities(searchCriteria, maxCount);
            return patientEntities.Select(patient => ConvertToPatientItem(patient, false)).ToList();
        }

        public IList<FM.Common.ClientServerApi.DynamicReports.IPatientFilterInfoRecord> GetPatientFilterInfoRecords(string searchCriteria, int maxCount)
        {
            var patientEntities = GetPatientEntities(searchCriteria, maxCount);
            return patientEntities.Select(ConvertToPatientFilterInfoRecord).ToList();
        }
    }

    public partial class PatientRepository
    {
        public PatientMergeResultInfo MergePatients(PatientItem primaryItem, FM.Common.DataModel.EpjApi.Pasient secondary,
            string ansvarligLegeHprId, bool isEpjMerged = false)
        {
            // Rebuilds the EPJ patient's ids as MsgHead idents, casting each TypeId to CV, so the
            // secondary can be looked up the same way as other patients.
            var idents = secondary.Id.Select(ident => new Ident(ident.Id, (FM.Common.DataModel.MsgHead.V2006_05_24.CV) ident.TypeId)).ToList();
            var secondaryItem = FindPatientFromIdent(idents);

            return MergePatients(primaryItem, secondaryItem, ansvarligLegeHprId, isEpjMerged);
        }

        public void MergePatientsByIdsFromDuplicatesResolved(IList<FM.Common.DataModel.MsgHead.V2006_05_24.Ident> primaryIdents,
            IList<FM.Common.DataModel.MsgHead.V2006_05_24.Ident> secondaryIdents)
        {
            var primaryItem = FindPatientFromIds(primaryIdents);
            var secondaryItem = FindPatientFromIds(secondaryIdents);

            // Nothing happens when the secondary cannot be found.
            if (secondaryItem != null)
            {
                if (primaryItem != null && primaryItem.Id != secondaryItem.Id)
                {
                    // Passes true where the EPJ path passes its isEpjMerged value.
                    MergePatientsDb(primaryItem, secondaryItem, true);
                }
                else
                {
                    // Without a distinct primary, the secondary keeps its record and gets the
                    // union of idents: all primary idents plus the secondary idents whose Id is
                    // not already there. Example: primary [A], secondary [A, B] gives [A, B].
                    var mergedIdentList = new List<FM.Common.DataModel.MsgHead.V2006_05_24.Ident>(primaryIdents);
                    mergedIdentList.AddRange(new List<FM.Common.DataModel.MsgHead.V2006_05_24.Ident>(secondaryIdents.Where(i => primaryIdents.All(si => si.Id != i.Id))));

                    secondaryItem.Patient.Ident = mergedIdentList;
                    Update(secondaryItem, false);
                }
            }
        }

        private PatientMergeResultInfo MergePatients(PatientItem primaryItem, PatientItem secondaryItem,
            string ansvarligLegeHprId, bool isEpjMerged)
        {
            // The result starts as the primary-not-registered failure and is only replaced once
            // the primary exists.
            var patientMergeResultInfo = new PatientMergeResultInfo(null, null, null, false,
                i18N.EpjApiPrimaryPatientNotRegistered);

            if (primaryItem != null)
            {
                // A missing secondary, or one with the same Id as the primary, is reported as
                // secondary not registered.
                if (secondaryItem != null && primaryItem.Id != secondaryItem.Id)
                {
                    // The responsible doctor must resolve to a user by HPR id; otherwise the
                    // result names that id.
                    User user = userRepository.GetUserByHprId(ansvarligLegeHprId);

                    if (user != null)
                    {
                        // A secondary with pending drafts blocks the merge; only this successful
                        // branch calls MergePatientsDb and returns the user.
                        if (!PatientHasDrafts(secondaryItem.Id))
                        {
                            MergePatientsDb(primaryItem, secondaryItem, isEpjMerged);
                            patientMergeResultInfo = new PatientMergeResultInfo(primaryItem, secondaryItem, user, true,
                                string.Empty);
                        }
                        else
                        {
                            patientMergeResultInfo = new PatientMergeResultInfo(primaryItem, secondaryItem, null, false,
                                i18N.EpjApiSecondaryPatientHasPendingDrafts);
                        }
                    }
                    else
                    {
                        patientMergeResultInfo = new PatientMergeResultInfo(primaryItem, secondaryItem, null, false,
                            i18N.EpjApiResponsibleDoctorNotFound(ansvarligLegeHprId));
                    }
                }
                else
                {
                    patientMergeResultInfo = new PatientMergeResultInfo(primaryItem, null, null, false,
                        i18N.EpjApiSecondaryPatientNotRegistered);
                }
            }

            return patientMergeResultInfo;
        }
    }
}
