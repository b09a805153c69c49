/*
 * Merges one patient's data into another inside the database and offers smaller patient lookups
 * and flag updates. The public MergePatients finds both patients by an Xxx identity and returns a
 * failed result if either is missing; otherwise it passes the found patients to another
 * MergePatients overload. MergePatientsDb moves child rows from the secondary patient to the
 * primary, marks prescription versions as merged, moves addresses that don't clash, drops
 * duplicate identities and flags the secondary patient. The remaining methods each open their own
 * data context and read or write M25 log entries, the PLL flag or identity values.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public partial class PatientRepository : IPatientRepository
    {
        /// <summary>
        /// Every change is queued on one data context and written by the single SubmitChanges at
        /// the end, so nothing reaches the database unless that call is reached. The secondary
        /// patient row is not deleted; it only gets MergedPatientId and MergeDate set.
        /// </summary>
        private void MergePatientsDb(PatientItem primaryItem, PatientItem secondaryItem, bool isEpjMerged = false)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Update CaveEntities
                foreach (var cave in db.CaveEntities.Where(c => c.PatientId == secondaryItem.Id))
                {
                    cave.PatientId = primaryItem.Id;
                }

                // Update HelfoApplicationEntities
                foreach (var h in db.HelfoApplicationEntities.Where(h => h.PatientId == secondaryItem.Id))
                {
                    h.PatientId = primaryItem.Id;
                }

                // Update PatientDeliveryRequestCommentEntities
                foreach (var p in db.PatientDeliveryRequestCommentEntities.Where(p => p.PatientId == secondaryItem.Id))
                {
                    p.PatientId = primaryItem.Id;
                }

                // Update PatientRateRecordEntities
                foreach (var r in db.PatientRateRecordEntities.Where(r => r.PatientId == secondaryItem.Id))
                {
                    r.PatientId = primaryItem.Id;
                }

                // Set prescription versions as merged and update treatments that belongs to the secondary patient
                foreach (var t in db.TreatmentEntities.Where(t => t.PatientId == secondaryItem.Id))
                {
                    // Moving a treatment moves its prescriptions with it, since they are reached
                    // through TreatmentId rather than through PatientId.
                    t.PatientId = primaryItem.Id;
                    // The version query compares against this plain Guid copied from the current
                    // treatment.
                    var tId = t.Id;
                    var versions = from pEnt in db.PrescriptionEntities.SelectMany(pEnt => pEnt.PrescriptionVersionEntities, (pEnt, vEnt) => new { pEnt, vEnt })
                                   where pEnt.pEnt.TreatmentId == tId
                                   select pEnt.vEnt;

                    // The clock is read once per treatment, so all versions of one treatment share
                    // a MergeDate; the secondary patient's MergeDate is read again later and can
                    // differ slightly.
                    var now = clock.Now;
                    foreach (var v in versions)
                    {
                        v.IsMerged = true;
                        v.IsEpjMerged = isEpjMerged;
                        v.MergeDate = now;
                    }
                }

                // Overwrite the primaryItem (the remaining patient) with the secondaryItem's (the one deleted) address(es)
                // but only if address has not been set and the secondaryItem HAS been set. Physical address types are used
                // to prevent duplicate address types (i.e. Private, Registered, etc)
                var upd = from pAddr
                          in db.PatientAddressEntities
                          join sAddr
                              in db.PatientAddressEntities
                              on pAddr.PhysicalAddressEntity.Type equals sAddr.PhysicalAddressEntity.Type
                          where pAddr.PatientId == primaryItem.Id && sAddr.PatientId == secondaryItem.Id
                          select sAddr;

                // These are the secondary patient's addresses whose physical type matches none of
                // the primary's. Example: primary has Private, secondary has Private and
                // Registered; only the Registered one is moved.
                var addressesToMove = db.PatientAddressEntities.Where(a => a.PatientId == secondaryItem.Id).Except(upd).ToList();
                var primaryEpjAddresses = db.PatientAddressEntities.Where(a => a.PatientId == primaryItem.Id && a.OriginatesFromEpj).ToList();

                // EPJ addresses on the secondary patient are moved only when the primary has no
                // EPJ address with a non-empty type. If it has one, every EPJ address is taken out
                // of the move, even one whose type the primary lacks.
                if (addressesToMove.Any(a => a.OriginatesFromEpj))
                {
                    // Drop the secondary patient's EPJ addresses when the primary patient already has typed EPJ addresses
                    if (primaryEpjAddresses.Any(a => !string.IsNullOrEmpty(a.PhysicalAddressEntity.Type)))
                    {
                        // Addresses removed from addressesToMove here are neither deleted nor moved; they stay
                        // linked to the secondary patient.
                        addressesToMove.RemoveAll(a => a.OriginatesFromEpj);
                    }
                }

                // An address is moved by deleting the secondary's link row and inserting a new row
                // for the primary. The new row sets only PatientId, PhysicalAddressId and
                // OriginatesFromEpj, and the shared physical address row is left as it is.
                db.PatientAddressEntities.DeleteAllOnSubmit(addressesToMove);

                db.PatientAddressEntities.InsertAllOnSubmit(addressesToMove.Select(address => new PatientAddressEntity
                {
                    PatientId = primaryItem.Id,
                    PhysicalAddressId = address.PhysicalAddressId,
                    OriginatesFromEpj = address.OriginatesFromEpj
                }));

                // Remove the secondary Patient's PatientIdentEntities that match those of the primary Patient
                var deleteIdents = from sEnt in db.PatientIdentEntities
                                   from pEnt in db.PatientIdentEntities
                                   where sEnt.PatientId == secondaryItem.Id
                                   && pEnt.PatientId == primaryItem.Id
                                   && sEnt.IdentityType == pEnt.IdentityType
                                   && sEnt.IdentityValue == pEnt.IdentityValue
                                   select sEnt;

                // Only identities whose type and value both equal one of the primary's are
                // deleted. The secondary patient's other identities are not reassigned and stay on
                // that patient.
                db.PatientIdentEntities.DeleteAllOnSubmit(deleteIdents);

                // Flag the secondary Patient with a merged id
                var secondaryPatient = db.PatientEntities.First(p => p.Id == secondaryItem.Id);
                // First throws if the secondary patient row cannot be found, and then nothing
                // queued above is submitted.
                secondaryPatient.MergedPatientId = primaryItem.Id;
                secondaryPatient.MergeDate = clock.Now;

                // Reassignments, version flags, address deletes and inserts, identity deletes and
                // the merge flag are all committed together here.
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Both ids are looked up only as identities of the Xxx coding system.
        /// </summary>
        public PatientMergeResultInfo MergePatients(string primaryPatientXxxId, string secondaryPatientXxxId, string responsibleDoctorHprId, bool isEpjMerged = false)
        {
            var primaryIdentLs = new List<Ident> { new Ident(primaryPatientXxxId, (CV)CodingSystems.Identity.Xxx) };
            var secondaryIdentLs = new List<Ident> { new Ident(secondaryPatientXxxId, (CV)CodingSystems.Identity.Xxx) };

            var primaryPatient = FindPatientFromIdent(primaryIdentLs);
            var secondaryPatient = FindPatientFromIdent(secondaryIdentLs);

            if (primaryPatient == null)
            {
                // A missing primary patient is reported before the secondary is checked, so when
                // both are missing only the primary is named.
                return new PatientMergeResultInfo(
                    null,
                    null,
                    null,
                    false,
                    string.Format("Primary patient not found [{0}]", primaryIdentLs));
            }

            if (secondaryPatient == null)
            {
                return new PatientMergeResultInfo(
                    null,
                    null,
                    null,
                    false,
                    string.Format("Secondary patient not found [{0}]", secondaryIdentLs));
            }

            // The merge itself is done by the overload that takes the found patient items.
            return MergePatients(primaryPatient, secondaryPatient, responsibleDoctorHprId, isEpjMerged);
        }

        /// <summary>
        /// True if any prescription on the patient's treatments is deleted for a reason other than
        /// EmptyLib and is not discarded. An IsDiscarded value of null counts as not discarded.
        /// </summary>
        private bool PatientHasDeletedVibItem(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return (from treatment in db.TreatmentEntities
                    from prescription in treatment.PrescriptionEntities
                    where treatment.PatientId == patientId
                          && prescription.IsDeleted == true
                          && prescription.DeletedForReason != CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V
                          && (prescription.IsDiscarded == null || prescription.IsDiscarded == false)
                    select prescription.Id).Any();
        }

        public bool HasPatientLibChanged(Guid patientId, bool ignoreNonLibChanges = false)
        {
            // With ignoreNonLibChanges, log entries whose PrescriptionVersionId is Guid.Empty
            // don't count. Example: a patient with only such entries gives true by default and
            // false when the flag is set.
            return dataContextProvider.GetNewDataContext().M25LogEntities.Any(x => x.PatientId == patientId && (!ignoreNonLibChanges || x.PrescriptionVersionId != Guid.Empty));
        }

        public bool SetPatientLibUpdated(Guid patientId, Guid prescriptionVersionId, bool isUndoAction = false)
        {
            var db = dataContextProvider.GetNewDataContext();
            bool changesMade = false;
            // An undo deletes every log entry for this patient and version and returns true only
            // if one existed. Otherwise a new entry is always inserted and the method returns
            // true.
            if (isUndoAction)
            {
                var m25Logs = db.M25LogEntities.Where(x => x.PrescriptionVersionId == prescriptionVersionId && x.PatientId == patientId).ToList();
                if (m25Logs.Any())
                {
                    db.M25LogEntities.DeleteAllOnSubmit(m25Logs);
                    changesMade = true;
                }
            }
            else
            {
                db.M25LogEntities.InsertOnSubmit(new M25LogEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    PatientId = patientId,
                    PrescriptionVersionId = prescriptionVersionId
                });
                changesMade = true;
            }
            // SubmitChanges runs even when an undo found nothing to delete.
            db.SubmitChanges();
            return changesMade;
        }

        public bool UpdatePllFlag(Guid patientId, bool flagValue)
        {
            bool returnvalue = false;
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var patient = db.PatientEntities.FirstOrDefault(p => p.Id == patientId);
                // An unknown patient id writes nothing and gives false.
                if (patient != null)
                {
                    returnvalue = true;
                    patient.PllRegistered = flagValue;
                    db.SubmitChanges();
                }
            }
            return returnvalue;
        }

        public PatientLimitedInfo GetPatientLimitedInfoByFnrOrDnrValue(string identityValue)
        {
            PatientLimitedInfo limitedPatientInfo = null;

            // A null, empty or whitespace value returns null without querying.
            if (!string.IsNullOrWhiteSpace(identityValue))
            {
                // The value is checked twice by IdentHelper.ValidateActualIdType: Fnr if that
                // check reports Fnr, else Dnr if it reports Dnr, else null.
                var identityType = (CodingSystems.Identity.Fnr.V.Equals(IdentHelper.ValidateActualIdType(identityValue))) ? CodingSystems.Identity.Fnr : (CodingSystems.Identity.Dnr.V.Equals(IdentHelper.ValidateActualIdType(identityValue))) ? CodingSystems.Identity.Dnr : null;

                limitedPatientInfo = TryGetPatientLimitedInfoWithIdent(dataContextProvider.GetNewDataContext(), new Ident(identityValue, (CV)identityType));
            }
            return limitedPatientInfo;
        }

        public List<string> GetPatientsIdentities(Guid patientId)
        {
            // Only the values are returned, with the identity types dropped, so a value held under
            // two types appears once.
            return dataContextProvider.GetNewDataContext().PatientIdentEntities.Where(ident => ident.PatientId == patientId).Select(ident => ident.IdentityValue).Distinct().ToList();
        }
    }
}
