/*
 * Writes incoming patient details from a PatientItem into the tracked LINQ to SQL entities of a
 * PatientRepository data context, and offers two standalone lookups and cleanups. The private
 * Update* helpers all receive the same FmDataContext and PatientEntity. Most of them use
 * CompareObjectsAndEntities to split stored child rows into rows to delete and incoming objects
 * paired with an existing entity or none. They then queue deletes, create new entities or copy
 * fields onto existing ones. Apart from FlushPatientM25ChangedList, none of them calls
 * SubmitChanges, so their changes persist only when the caller submits the shared context. Several
 * helpers write newly generated ids back into the incoming objects so the caller sees the stored
 * keys.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.RegularExpressions;
using FM.Core.Exceptions;
using FM.Core.Repositories.Impl;
using FM.Common.DataModel;
using FM.Common.Utilities;
using System.Transactions;
using FM.Common;
using VALMEBEX.Common.DataModel;


namespace FM.Core.Repositories
{
    /// <summary>
    /// Repository to access and update patient objects.
    /// </summary>
    public partial class PatientRepository : IPatientRepository
    {
        /// <summary>
        /// Returns patient by prescription RESEPTID_RF.
        /// </summary>
        /// <param name="reseptId">ResepteID</param>
        /// <returns>PatientLimitedInfo</returns>
        public PatientLimitedInfo GetPatientByReseptId(string reseptId)
        {
            // Stays null when no prescription matches, when its treatment is missing, or when that
            // treatment has no patient id.
            PatientLimitedInfo resultObj = null;

            using (FmDataContext db = dataContextProvider.GetNewDataContext())
            {
                // FirstOrDefault means that if several prescriptions share the same reseptId, only
                // the first one returned is used.
                PrescriptionEntity prescription = db.PrescriptionEntities.FirstOrDefault(p => p.ReseptRfId == reseptId);
                if (prescription != null)
                {
                    // The null-conditional yields a null patient id both when no treatment matches
                    // and when the treatment's PatientId is null.
                    Guid? patientId = db.TreatmentEntities.FirstOrDefault(t => t.Id == prescription.TreatmentId)?.PatientId;
                    if (patientId != null)
                        resultObj = GetPatientLimitedInfoById((Guid)patientId);

                }
            }

            return resultObj;
        }

        /// <summary>
        /// Remove a all changes related to this specific patient id
        /// </summary>
        /// <param name="patientId">Id of the patient to flush these changes for</param>
        public void FlushPatientM25ChangedList(Guid patientId)
        {
            // Uses its own context, so unlike the Update helpers the delete takes effect
            // immediately through the SubmitChanges below.
            FmDataContext db = dataContextProvider.GetNewDataContext();
            // Queues every M25 log row for the patient; if there are none, SubmitChanges has
            // nothing to delete.
            db.M25LogEntities.DeleteAllOnSubmit(db.M25LogEntities.Where(x => x.PatientId == patientId));
            db.SubmitChanges();
        }

        private void UpdateCaveInfo(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            // Cave entities are keyed by Id and incoming cave objects by CaveId, so the discarded
            // caves in CaveInfoIncludingDiscarded are matched too rather than deleted.
            var caveCompareResult = CompareObjectsAndEntities(patient.CaveEntities, obj.CaveInfoIncludingDiscarded,
                e => e.Id,
                c => c.CaveId);

            // Detail rows are queued for deletion before their parent cave rows, so children and
            // parents are both removed in the same submit.
            if (caveCompareResult.EntitiesToDelete.Any())
            {
                // Remove old the caveEntities
                db.CaveDetailEntities.DeleteAllOnSubmit(caveCompareResult.EntitiesToDelete.Select(item => item.CaveDetailEntities).SelectMany(x => x));
                db.CaveEntities.DeleteAllOnSubmit(caveCompareResult.EntitiesToDelete);
            }

            foreach (var item in caveCompareResult.ObjectsToAddOrUpdate)
            {
                // Decides below whether RegisteredBy comes from the current user and whether
                // details are inserted wholesale or diffed.
                var isNew = item.ExistingEntity == null;
                var entity = item.ExistingEntity ?? new CaveEntity();

                // A cave without an id gets a new sequential Guid, and the Guid is written back
                // into the incoming object so it matches the stored row.
                entity.Id = item.UpdatedObject.CaveId = item.UpdatedObject.CaveId == Guid.Empty ? SequentialGuid.NewGuid() : item.UpdatedObject.CaveId;
                // A cave without a group becomes its own group: an empty CaveGroupId is replaced
                // by the cave's own Id, and that value is written back as well.
                entity.GroupId = item.UpdatedObject.CaveGroupId = item.UpdatedObject.CaveGroupId == Guid.Empty ? entity.Id : item.UpdatedObject.CaveGroupId;
                entity.PatientId = patient.Id;
                entity.ActiveSubstanceId = item.UpdatedObject.ActiveSubstanceId;
                // All whitespace is stripped from the ATC code, so "A B C" is stored as "ABC"; a
                // missing or blank code is stored as null.
                entity.ATC = item.UpdatedObject.ATC == null || string.IsNullOrWhiteSpace(item.UpdatedObject.ATC.V) ? null : Regex.Replace(item.UpdatedObject.ATC.V, @"\s+", "");
                entity.BrandNameId = item.UpdatedObject.BrandNameId;
                entity.BrandName = item.UpdatedObject.BrandName;
                // Apart from the same whitespace stripping, the brand ATC is forced to null
                // whenever the reaction is to an inactive substance.
                entity.BrandNameAtc = item.UpdatedObject.BrandNameAtc == null || string.IsNullOrWhiteSpace(item.UpdatedObject.BrandNameAtc.V) || item.UpdatedObject.InactiveSubstanceReaction ? null : Regex.Replace(item.UpdatedObject.BrandNameAtc.V, @"\s+", "");
                // Keeps at most the first 1000 characters, so a 1500-character description is
                // stored as its first 1000; a null description becomes an empty string.
                entity.Description = item.UpdatedObject.Description?.Substring(0, Math.Min(item.UpdatedObject.Description.Length, 1000)) ?? string.Empty;
                entity.InactiveSubstanceReaction = item.UpdatedObject.InactiveSubstanceReaction;
                entity.IsActive = item.UpdatedObject.IsActive;
                entity.IsHeadOfCaveChain = item.UpdatedObject.IsHeadOfCaveChain;
                entity.Name = item.UpdatedObject.Name ?? string.Empty;
                entity.RegistrationDate = item.UpdatedObject.RegistrationDate;
                entity.Signature = item.UpdatedObject.Signature;
                entity.SignerOrganization = item.UpdatedObject.SignerOrganization;
                entity.SignerHprId = item.UpdatedObject.SignerHprId;
                entity.SignerRole = item.UpdatedObject.SignerRole != null ? item.UpdatedObject.SignerRole.V : null;
                entity.UpdatedTimestamp = item.UpdatedObject.UpdatedTimestamp;
                entity.UpdatedBy = item.UpdatedObject.UpdatedBy?.Id;
                entity.Kilde = item.UpdatedObject.Kilde != null ? item.UpdatedObject.Kilde.V : null;
                entity.Reaksjon = item.UpdatedObject.Reaksjon != null ? item.UpdatedObject.Reaksjon.V : null;
                entity.DeactivatedBy = !string.IsNullOrEmpty(item.UpdatedObject.DeactivatedBy) ? item.UpdatedObject.DeactivatedBy : null;
                // Likelihood, DeletedForReason and Seriousness are each stored as the first
                // character of their code value, or null when the code is absent.
                entity.Likelihood = item.UpdatedObject.Likelihood != null ? (char?)item.UpdatedObject.Likelihood.V[0] : null;
                entity.DeletedForReason = item.UpdatedObject.DeletedForReason != null ? (char?)item.UpdatedObject.DeletedForReason.V[0] : null;
                entity.Disproved = item.UpdatedObject.Disproved;
                entity.DisprovedComment = item.UpdatedObject.DisprovedComment;
                entity.Seriousness = item.UpdatedObject.Seriousness != null ? (char?)item.UpdatedObject.Seriousness.V[0] : null;
                entity.FirstDiscoveredCode = CaveFirstDiscoveredCodeConverter.ToChar(item.UpdatedObject.FirstDiscoveredCode);
                entity.FirstDiscoveredAge = item.UpdatedObject.FirstDiscoveredAge;
                entity.FirstDiscoveredDate = item.UpdatedObject.FirstDiscoveredDate;
                entity.IsDiscarded = item.UpdatedObject.IsDiscarded;
                entity.IsDeleted = item.UpdatedObject.IsDeleted;

                if (isNew)
                {
                    // A new cave is attributed to the current user rather than to any RegisteredBy
                    // sent in the object.
                    entity.RegisteredBy = userInformation.UserId;
                    // For a new cave every detail string becomes a child row attached through the
                    // collection, so InsertOnSubmit of the cave carries them along.
                    foreach (var newCave in item.UpdatedObject.Details)
                    {
                        var caveDetailEntity = new CaveDetailEntity
                        {
                            Id = SequentialGuid.NewGuid(),
                            Details = newCave
                        };
                        entity.CaveDetailEntities.Add(caveDetailEntity);
                    }
                    db.CaveEntities.InsertOnSubmit(entity);
                }
                else
                {
                    // An existing cave keeps the registrant sent by the caller, or none if the
                    // object has no RegisteredBy.
                    entity.RegisteredBy = item.UpdatedObject.RegisteredBy != null ? item.UpdatedObject.RegisteredBy.Id : (Guid?)null;
                    // Detaljer er bare strenger, men vi trenger løpende oppdatering av endring og sletting ved versjon 2 :(
                    var compareDetailsResult = CompareObjectsAndEntities(entity.CaveDetailEntities, item.UpdatedObject.Details,
                        x => x.Details,
                        x => x);

                    // Remove old facts
                    db.CaveDetailEntities.DeleteAllOnSubmit(compareDetailsResult.EntitiesToDelete);

                    // Pairs with an existing entity need no work because their text already
                    // matches, so only unmatched strings create rows.
                    foreach (var detailsItem in compareDetailsResult.ObjectsToAddOrUpdate)
                    {
                        if (detailsItem.ExistingEntity == null)
                        {
                            var caveDetailEntity = new CaveDetailEntity
                            {
                                Id = SequentialGuid.NewGuid(),
                                Details = detailsItem.UpdatedObject
                            };
                            entity.CaveDetailEntities.Add(caveDetailEntity);
                        }
                    }
                }
            }
        }

        private void UpdateResponsibleDoctor(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            // Doctors are matched on Id for both sides, so a doctor whose Id is not found among
            // the stored rows is treated as new.
            var compareResult = CompareObjectsAndEntities(patient.PatientResponsibleDoctorEntities, obj.ResponsibleDoctors,
                e => e.Id,
                c => c.Id);

            // Delete existing type doctor facts
            db.PatientResponsibleDoctorEntities.DeleteAllOnSubmit(compareResult.EntitiesToDelete);

            foreach (var item in compareResult.ObjectsToAddOrUpdate)
            {
                // New doctors get an Id, a row insert and the patient link; existing rows only
                // have their descriptive fields overwritten and keep their Id and patient.
                if (item.ExistingEntity == null)
                {
                    var pr = new PatientResponsibleDoctorEntity
                    {
                        Id = item.UpdatedObject.Id = item.UpdatedObject.Id != Guid.Empty ? item.UpdatedObject.Id : SequentialGuid.NewGuid(),   // See EPJ-2226: Id ble satt til Guid.Empty for nye PatientResponsibleDoctorEntity objekter med innhold, noe som ble forskjellig fra Id i DB når mottatt fra ePJ
                        PatientId = patient.Id,
                        FamilyName = item.UpdatedObject.FamilyName,
                        GivenName = item.UpdatedObject.GivenName,
                        HprId = item.UpdatedObject.HprId?.PadLeft(9, '0'),
                        Role = item.UpdatedObject.Role != null ? item.UpdatedObject.Role.V : string.Empty,
                        Speciality = item.UpdatedObject.Speciality != null ? item.UpdatedObject.Speciality.V : string.Empty
                    };
                    db.PatientResponsibleDoctorEntities.InsertOnSubmit(pr);
                }
                else
                {
                    var prEntity = item.ExistingEntity;
                    prEntity.FamilyName = item.UpdatedObject.FamilyName;
                    prEntity.GivenName = item.UpdatedObject.GivenName;
                    prEntity.HprId = item.UpdatedObject.HprId?.PadLeft(9, '0');
                    prEntity.Role = item.UpdatedObject.Role != null ? item.UpdatedObject.Role.V : string.Empty;
                    prEntity.Speciality = item.UpdatedObject.Speciality != null ? item.UpdatedObject.Speciality.V : string.Empty;
                }
            }
        }


        /// <summary>
        /// Handles three cases: stored info with none incoming is deleted, incoming info is created
        /// or copied over, and when both are absent nothing happens.
        /// </summary>
        private void UpdateEEAInfo(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            // If no EEA-info present, destroy present EEA-objects 
            if (patient.PatientEEAInfoEntity != null && obj.Utlending == null)
            {
                db.PatientEEAInfoEntities.DeleteOnSubmit(patient.PatientEEAInfoEntity);
                return;
            }

            if (obj.Utlending != null)
            {
                if (patient.PatientEEAInfoEntity == null)
                {
                    // The new entity is attached through the patient's navigation property rather
                    // than with InsertOnSubmit.
                    patient.PatientEEAInfoEntity = new PatientEEAInfoEntity();
                }
                var eeaInfoEntity = patient.PatientEEAInfoEntity;

                eeaInfoEntity.PatientId = patient.Id;
                eeaInfoEntity.ArbeidstakerNorge = obj.Utlending.ArbeidstakerNorge;
                // When the EEA part is absent, every EEA-specific field is cleared, while
                // ArbeidstakerNorge and Konvensjonsland still come from the outer object.
                eeaInfoEntity.EEACardId = obj.Utlending.EEA == null ? null : obj.Utlending.EEA.EEACardId;
                eeaInfoEntity.EEAgyldighet = obj.Utlending.EEA?.EEAGyldighet;
                eeaInfoEntity.EEAgyldighetFra = obj.Utlending.EEA?.EEAGyldighetFra;
                eeaInfoEntity.EEAId = obj.Utlending.EEA == null ? null : obj.Utlending.EEA.EEAId;
                eeaInfoEntity.EEAtrygdekontorNavn = obj.Utlending.EEA == null ? null : obj.Utlending.EEA.EEATrygdekontorNavn;
                eeaInfoEntity.EEAtrygdekontorNr = obj.Utlending.EEA == null ? null : obj.Utlending.EEA.EEATrygdekontorNr;
                eeaInfoEntity.EOSDok = obj.Utlending.EEA == null ? null : (obj.Utlending.EEA.EEADok == null ? null : obj.Utlending.EEA.EEADok.V);
                eeaInfoEntity.Konvensjonsland = obj.Utlending.Konvensjonsland == null ? null : obj.Utlending.Konvensjonsland.V;

            }

        }

        /// <summary>
        /// Returns without changes when neither side has PLO info. Otherwise it deletes, creates or
        /// updates the entity and flags the patient via SetPatientLibUpdated when the content
        /// differs.
        /// </summary>
        private void UpdatePloInfo(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            bool isEqual = true;
            // If no PLO-info present, destroy present PLO-objects 
            if (patient.PatientPloInfoEntity != null && obj.PloInfo == null)
            {
                DeletePloInfo(patient, db);
                isEqual = false;
            }
            // If no PLO-object present and we supplies one, add it 
            else if (patient.PatientPloInfoEntity == null && obj.PloInfo != null)
            {
                patient.PatientPloInfoEntity = new PatientPloInfoEntity { Id = SequentialGuid.NewGuid() };
                UpdatePloInfo(db, patient.PatientPloInfoEntity, obj.PloInfo);
                isEqual = false;
            }
            // If a PLO-object is supplied and we already have a PLO-object, update that
            else if (patient.PatientPloInfoEntity != null && obj.PloInfo != null)
            {
                //check if update is needed
                isEqual = IsPloEqual(obj.PloInfo, patient.PatientPloInfoEntity);
                //if PLO ids do not match replace the whole PLO object
                if (patient.PatientPloInfoEntity.Id != obj.PloInfo.Id)
                {
                    DeletePloInfo(patient, db);
                    // The replacement's fresh Id is overwritten in the update below by the
                    // incoming PLO Id whenever that Id is non-empty.
                    patient.PatientPloInfoEntity = new PatientPloInfoEntity { Id = SequentialGuid.NewGuid() };
                    UpdatePloInfo(db, patient.PatientPloInfoEntity, obj.PloInfo);
                }
                else
                {
                    UpdatePloInfo(db, patient.PatientPloInfoEntity, obj.PloInfo);
                }
            }

            if (!isEqual)
            {
                SetPatientLibUpdated(patient.Id, Guid.Empty, false);
            }
        }

        /// <summary>
        /// Returns true only when PloManaged and Comment match and the unit name and HerId match.
        /// With no incoming unit, the stored name and HerId must be null or empty.
        /// </summary>
        private bool IsPloEqual(PloInfo ploInfo, PatientPloInfoEntity patientPloInfo)
        {
            if (ploInfo.PloManaged != patientPloInfo.PloManaged || ploInfo.Comment != patientPloInfo.Comment)
            {
                return false;
            }
            if (ploInfo.PloUnit != null)
            {
                if (ploInfo.PloUnit.Name != patientPloInfo.PloName || ploInfo.PloUnit.HerId != patientPloInfo.PloHerId)
                {
                    return false;
                }
            }
            if (ploInfo.PloUnit == null)
            {
                // Example: incoming unit is null, stored PloName is "" and PloHerId is null, so
                // both checks pass and the method returns true.
                if (!string.IsNullOrEmpty(patientPloInfo.PloName) || !string.IsNullOrEmpty(patientPloInfo.PloHerId))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates existing PatientPloInfoEntity with new info
        /// </summary>
        /// <param name="db">Datacontext</param>
        /// <param name="patientPloInfoEntity">Existing patientploinfoentity</param>
        /// <param name="obj">New info to save to patientploinfoentity</param>
        private void UpdatePloInfo(FmDataContext db, PatientPloInfoEntity patientPloInfoEntity, PloInfo obj)
        {
            if (obj == null)
            {
                throw new ArgumentFaultException(@"Unable to update PLO information since not PLO information has been supplied.");
            }
            if (patientPloInfoEntity == null)
            {
                throw new ArgumentFaultException(@"Unable to update PLO information since the patient object does not contain an entity to hold the PLO information.");
            }

            PatientPloInfoEntity ploInfoEntity = patientPloInfoEntity;

            // An empty incoming Id is replaced by a new sequential Guid, and the result is written
            // back to both the entity and the incoming object.
            ploInfoEntity.Id = obj.Id = obj.Id == Guid.Empty ? SequentialGuid.NewGuid() : obj.Id;
            ploInfoEntity.PloManaged = obj.PloManaged;
            ploInfoEntity.WithAnotherContract = obj.WithAnotherContract;
            ploInfoEntity.Comment = obj.Comment;

            //No PLO unit is provided, set as yet unknown and remove old PLO-address entities...             
            if (obj.PloUnit == null)
            {
                ploInfoEntity.PloHerId = null;
                ploInfoEntity.PloName = null;
                ploInfoEntity.PloUnitMunicipality = null;
                // Returning here skips both address comparisons below, which need a unit to
                // compare against.
                DeletePloInfo(ploInfoEntity, db, false);
                return;
            }

            ploInfoEntity.PloHerId = obj.PloUnit.HerId;
            ploInfoEntity.PloName = obj.PloUnit.Name;
            ploInfoEntity.PloUnitMunicipality = obj.PloUnit.Municipality == null ? null : obj.PloUnit.Municipality.V;

            // Stored link rows are keyed by their PhysicalAddressId and incoming addresses by Id,
            // so only addresses whose Id matches a stored link are updated in place.
            var ploPhysicalAddressCompareResult = CompareObjectsAndEntities(ploInfoEntity.PatientPloAddressEntities, obj.PloUnit.PhysicalAddress,
                e => e.PhysicalAddressId,
                c => c.Id);

            // Delete physical address details for entities about to be deleted
            db.PhysicalAddressEntities.DeleteAllOnSubmit(ploPhysicalAddressCompareResult.EntitiesToDelete.Select(x => x.PhysicalAddressEntity));

            // Delete the actual physical address-classifying objects for the provided PLO-unit 
            db.PatientPloAddressEntities.DeleteAllOnSubmit(ploPhysicalAddressCompareResult.EntitiesToDelete);

            foreach (var item in ploPhysicalAddressCompareResult.ObjectsToAddOrUpdate)
            {
                PhysicalAddressEntity physicalAddressEntity;
                if (item.ExistingEntity == null)
                {
                    // A new address gets a link row in the PLO collection plus an address row with
                    // a new Guid, and that Guid is written back to the incoming address.
                    PatientPloAddressEntity patientPloAddressEntity = new PatientPloAddressEntity();
                    ploInfoEntity.PatientPloAddressEntities.Add(patientPloAddressEntity);
                    physicalAddressEntity = new PhysicalAddressEntity { Id = SequentialGuid.NewGuid() };
                    patientPloAddressEntity.PhysicalAddressEntity = physicalAddressEntity;
                    item.UpdatedObject.Id = physicalAddressEntity.Id;
                }
                else
                {
                    physicalAddressEntity = item.ExistingEntity.PhysicalAddressEntity;
                }

                // The same field copy serves new and existing addresses; a missing Type code is
                // stored as null.
                physicalAddressEntity.City = item.UpdatedObject.City;
                physicalAddressEntity.Description = item.UpdatedObject.Description;
                physicalAddressEntity.PostalCode = item.UpdatedObject.PostalCode;
                physicalAddressEntity.Postbox = item.UpdatedObject.Postbox;
                physicalAddressEntity.StreetAdr = item.UpdatedObject.StreetAddress;
                physicalAddressEntity.Type = item.UpdatedObject.Type == null ? null : item.UpdatedObject.Type.V;
            }


            var ploElectronicAddressssCompareResult = CompareObjectsAndEntities(ploInfoEntity.PatientPloElectronicAddressEntities, obj.PloUnit.ElectronicAddress,
                e => e.ElectronicAddressId,
                c => c.Id);

            // Delete electronic address details for entities about to be deleted

            db.ElectronicAddressEntities.DeleteAllOnSubmit(ploElectronicAddressssCompareResult.EntitiesToDelete.Select(x => x.ElectronicAddressEntity));
            // Delete the actual electronic address-classifying objects for the provided PLO-unit 

            db.PatientPloElectronicAddressEntities.DeleteAllOnSubmit(ploElectronicAddressssCompareResult.EntitiesToDelete);

            // Incoming electronic addresses with a null object or a null Address are neither
            // created nor updated by this loop.
            foreach (var item in ploElectronicAddressssCompareResult.ObjectsToAddOrUpdate.Where(e => e.UpdatedObject?.Address != null))
            {
                ElectronicAddressEntity electronicAddressEntity;
                if (item.ExistingEntity == null)
                {
                    PatientPloElectronicAddressEntity patientPloElectronicAddressEntity = new PatientPloElectronicAddressEntity();
                    ploInfoEntity.PatientPloElectronicAddressEntities.Add(patientPloElectronicAddressEntity);
                    electronicAddressEntity = new ElectronicAddressEntity { Id = SequentialGuid.NewGuid() };
                    patientPloElectronicAddressEntity.ElectronicAddressEntity = electronicAddressEntity;
                    // As with physical addresses, the new row's Guid is written back so the
                    // caller's object matches the stored row.
                    item.UpdatedObject.Id = electronicAddressEntity.Id;
                }
                else
                {
                    electronicAddressEntity = item.ExistingEntity.ElectronicAddressEntity;
                }
                electronicAddressEntity.Address = item.UpdatedObject.Address;
                electronicAddressEntity.Type = item.UpdatedObject.Type != null ? item.UpdatedObject.Type.V : null;
            }
        }

        private void UpdateMultidoseInfo(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            // Picks the entity to reuse for the previous doctor by matching both Hpr and HerId.
            // The stored previous doctor comes first; failing that, the stored current doctor is
            // reused when the incoming previous doctor is the one who was current before.
            var prevAttendingDoctorEntity = obj.PreviousMultidoseDoctor != null && patient.PreviousMultidoseDoctorEntity != null && obj.PreviousMultidoseDoctor.Hpr == patient.PreviousMultidoseDoctorEntity.Hpr && obj.PreviousMultidoseDoctor.HerId == patient.PreviousMultidoseDoctorEntity.HerId
                ? patient.PreviousMultidoseDoctorEntity
                : obj.PreviousMultidoseDoctor != null && patient.MultidoseDoctorEntity != null && obj.PreviousMultidoseDoctor.Hpr == patient.MultidoseDoctorEntity.Hpr && obj.PreviousMultidoseDoctor.HerId == patient.MultidoseDoctorEntity.HerId
                ? patient.MultidoseDoctorEntity
                : null;

            // The previous doctor is cleared when none is sent; otherwise
            // UpdateMultidoseDoctorEntity is given the matched entity, or null when nothing
            // matched.
            patient.PreviousMultidoseDoctorEntity = obj.PreviousMultidoseDoctor != null ? UpdateMultidoseDoctorEntity(prevAttendingDoctorEntity, obj.PreviousMultidoseDoctor) : null;

            // The current doctor entity is reused only when both Hpr and HerId match the incoming
            // current doctor.
            var attendingDoctorEntity = obj.CurrentMultidoseDoctor != null && patient.MultidoseDoctorEntity != null && obj.CurrentMultidoseDoctor.Hpr == patient.MultidoseDoctorEntity.Hpr && obj.CurrentMultidoseDoctor.HerId == patient.MultidoseDoctorEntity.HerId ? patient.MultidoseDoctorEntity : null;
            patient.MultidoseDoctorEntity = obj.CurrentMultidoseDoctor != null ? UpdateMultidoseDoctorEntity(attendingDoctorEntity, obj.CurrentMultidoseDoctor) : null;



            // The pharmacy is looked up among all pharmacy rows by license number, not only those
            // linked to this patient, and the first match is passed on.
            patient.MultidosePharmacyEntity = obj.MultidosePharmacy != null ? UpdateMultidosePharmacyEntity(db.MultidosePharmacyEntities
                .Where(d => d.Konsesjonsnummer == obj.MultidosePharmacy.Konsesjonsnr).FirstOrDefault(), obj.MultidosePharmacy) : null;

            //Dersom ingen multidose-apotek er koblet til og ingen m25 kommentar å sende, marker alle m25 kommentarer som slettet
            if (patient.MultidosePharmacyEntity == null && GetM25GeneralCommentToSend(patient.Id) == null)
            {
                MarkAllCommentsAsDeleted(patient, db);
            }
        }

        /// <summary>
        /// Flags every message of the patient as deleted on the tracked entities; nothing is
        /// written until the caller submits the context.
        /// </summary>
        private void MarkAllCommentsAsDeleted(PatientEntity patient, FmDataContext db) =>
            db.PatientMessageEntities.Where(message => message.PatientId == patient.Id).ToList()
                .ForEach(x => { x.Deleted = true; });
    }
}
