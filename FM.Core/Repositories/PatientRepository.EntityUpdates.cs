/*
 * Copies incoming patient data onto LINQ to SQL entities tracked by an FmDataContext: multidose
 * doctor and pharmacy, physical and telecom addresses, delivery comments and pending actions. The
 * Update*Entity helpers reuse the entity they are given, or create one with a sequential GUID, and
 * return it, so callers must assign the result back to the owning property. The collection
 * updaters build candidate entities, compare them with the stored rows through AreTheSame, and
 * replace the whole set only when they differ. The private helpers only queue deletes, inserts and
 * edits; the caller's SubmitChanges writes them. UpdatePakkeinfo, UpdateMdRegistrationAnswer,
 * UpdatePatientRefToParent and UpdatePlo load the patient by id in a new data context and write
 * only when it is found.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using Xml.Schema.Linq;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using static FM.Common.DataModel.CodingSystems;
using Address = FM.Common.DataModel.MsgHead.V2006_05_24.Address;
// ReSharper disable PossibleMultipleEnumeration

namespace FM.Core.Repositories
{
    public partial class PatientRepository : IPatientRepository
    {
        // Multidose
        private MultidoseDoctorEntity UpdateMultidoseDoctorEntity(MultidoseDoctorEntity currentEntity, MultiDoseDoctor doctor)
        {
            // An existing entity keeps its Id and is edited in place; only a missing one gets a
            // new sequential GUID.
            var doctorEntity = currentEntity ?? new MultidoseDoctorEntity { Id = SequentialGuid.NewGuid() };
            doctorEntity.ActiveUntil = doctor.ActiveUntil;
            doctorEntity.HerId = doctor.HerId;
            doctorEntity.Hpr = doctor.Hpr;
            doctorEntity.Name = doctor.Name;
            doctorEntity.OrganizationName = doctor.OrganizationName;
            // The current telecom entity is passed in so it is edited rather than replaced; a null
            // result, when the type or number is missing, clears the doctor's telecom link.
            doctorEntity.TelecomAddressEntity = UpdateTelecomAddressEntity(doctor.TelephoneType, doctor.Telephone, doctorEntity.TelecomAddressEntity);
            doctorEntity.ActiveFrom = doctor.ActiveFrom;
            return doctorEntity;
        }

        private MultidosePharmacyEntity UpdateMultidosePharmacyEntity(MultidosePharmacyEntity currentEntity, MultiDosePharmacy pharmacy)
        {
            var pharmacyEntity = currentEntity ?? new MultidosePharmacyEntity { Id = SequentialGuid.NewGuid() };

            pharmacyEntity.ActiveUntil = pharmacy.ActiveUntil;
            pharmacyEntity.Konsesjonsnummer = pharmacy.Konsesjonsnr;
            pharmacyEntity.Name = pharmacy.Name;
            pharmacyEntity.TelecomAddressEntity = UpdateTelecomAddressEntity(pharmacy.TelephoneType, pharmacy.Telephone, pharmacyEntity.TelecomAddressEntity);
            // A null pharmacy.Address makes this return null and so removes the pharmacy's address
            // link, even when one was stored.
            pharmacyEntity.PhysicalAddressEntity = UpdatePhysicalAddressEntity(pharmacyEntity.PhysicalAddressEntity, pharmacy.Address);
            return pharmacyEntity;
        }

        private PhysicalAddressEntity UpdatePhysicalAddressEntity(PhysicalAddressEntity currentEntity, PhysicalAddress address)
        {
            // Null input yields null regardless of currentEntity, so the caller's reference is
            // cleared rather than left stale.
            if (address == null)
                return null;
            var addressEntity = currentEntity ?? new PhysicalAddressEntity { Id = SequentialGuid.NewGuid() };
            addressEntity.City = address.City;
            addressEntity.PostalCode = address.PostalCode;
            addressEntity.Postbox = address.Postbox;
            addressEntity.StreetAdr = address.StreetAddress;
            // A missing type is stored as an empty string here, whereas
            // CreatePhysicalAddressEntity stores null for the same case.
            addressEntity.Type = address.Type != null ? address.Type.V : string.Empty;
            return addressEntity;
        }

        private static TelecomAddressEntity UpdateTelecomAddressEntity(CodedString telephoneType, string telephone, TelecomAddressEntity currentEntity)
        {
            // Only a null number is rejected, so an empty telephone string is still stored; the
            // type, though, must have a non-empty code.
            if (telephone == null || telephoneType == null || string.IsNullOrEmpty(telephoneType.V))
                return null;

            var telecomAddress = currentEntity ?? new TelecomAddressEntity { Id = SequentialGuid.NewGuid() };
            telecomAddress.Type = telephoneType.V;
            telecomAddress.Address = telephone;
            return telecomAddress;
        }

        /// <summary>
        /// Removes the whole PLO record including its root row, then nulls the patient's reference
        /// so it no longer points at a row queued for deletion.
        /// </summary>
        private static void DeletePloInfo(PatientEntity patientEntity, FmDataContext db)
        {
            DeletePloInfo(patientEntity.PatientPloInfoEntity, db, true);
            patientEntity.PatientPloInfoEntity = null;
        }

        /// <summary>
        /// With deleteRootEntity false only the address children go, leaving the
        /// PatientPloInfoEntity itself in place for reuse; each join row is deleted together with
        /// the address row it points to.
        /// </summary>
        private static void DeletePloInfo(PatientPloInfoEntity ploInfoEntity, FmDataContext db, bool deleteRootEntity = false)
        {

            db.PhysicalAddressEntities.DeleteAllOnSubmit(ploInfoEntity.PatientPloAddressEntities.Select(item => item.PhysicalAddressEntity));
            db.PatientPloAddressEntities.DeleteAllOnSubmit(ploInfoEntity.PatientPloAddressEntities);
            db.ElectronicAddressEntities.DeleteAllOnSubmit(ploInfoEntity.PatientPloElectronicAddressEntities.Select(item => item.ElectronicAddressEntity));
            db.PatientPloElectronicAddressEntities.DeleteAllOnSubmit(ploInfoEntity.PatientPloElectronicAddressEntities);
            if (deleteRootEntity)
            {
                db.PatientPloInfoEntities.DeleteOnSubmit(ploInfoEntity);
            }
        }

        private static void UpdateTelecomAddresses(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            // Deferred query: it is enumerated again by AreTheSame (once for Count, once for
            // matching) and by DeleteAllOnSubmit.
            var currentTelecomAddresses = patient.PatientTelecomAddressEntities.Select(x => x.TelecomAddressEntity);
            var telecomAddressEntities = new List<TelecomAddressEntity>();
            foreach (var telecom in obj.Patient.TeleCom)
            {
                // Candidates get fresh Ids, which does not spoil the comparison below because
                // AreTheSame ignores primary keys. A null TeleAddress value becomes an empty
                // string and a missing type falls back to TeleCom.H.
                var telEntity = new TelecomAddressEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    Address = telecom.TeleAddress.V == null ? string.Empty : telecom.TeleAddress.V.ToString(),
                    Type = telecom.TypeTelecom?.V ?? FM.Common.DataModel.CodingSystems.TeleCom.H.V
                };
                telecomAddressEntities.Add(telEntity);
            }

            // Example: stored {H "123"} and incoming {H "123"} match, so nothing is queued and the
            // candidates are discarded; changing any one number replaces every stored telecom row
            // and join row.
            if (!AreTheSame(currentTelecomAddresses, telecomAddressEntities))
            {
                db.TelecomAddressEntities.DeleteAllOnSubmit(currentTelecomAddresses);
                db.PatientTelecomAddressEntities.DeleteAllOnSubmit(patient.PatientTelecomAddressEntities);
                foreach (var telecom in telecomAddressEntities)
                {
                    var ptelecom = new PatientTelecomAddressEntity
                    {
                        PatientId = patient.Id,
                        TelecomAddressEntity = telecom
                    };
                    db.PatientTelecomAddressEntities.InsertOnSubmit(ptelecom);
                }
            }
        }

        private void UpdateAdresses(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            // When the main address's type is already among the listed addresses, the first listed
            // address with that type code is removed from obj.PatientAddress itself, so the main
            // address takes its place.
            if (obj.Patient.Address != null)
            {
                if (obj.PatientAddress.Select(x => x.Type).Contains(obj.Patient.Address.Type))
                {
                    var patientAddress = obj.PatientAddress.Where(address => address.Type.V == obj.Patient.Address.Type.V).First();
                    obj.PatientAddress.Remove(patientAddress);
                }
            }
            var newPhysicalAddressEntities = obj.PatientAddress.Select(CreatePhysicalAddressEntity).ToList();
            // Kept as a reference so the loop below can recognise it and flag its join row as
            // originating from EPJ.
            PhysicalAddressEntity patientAdressenity = null;
            if (obj.Patient.Address != null)
            {
                patientAdressenity = CreatePhysicalAddressEntity(obj.Patient.Address);
                newPhysicalAddressEntities.Add(patientAdressenity);
            }
            var currentPhysicalAddressEntities = patient.PatientAddressEntities.Select(x => x.PhysicalAddressEntity);

            // The stored address whose join row carries the EPJ flag, or null when no stored row
            // has it.
            var epjAddress = patient.PatientAddressEntities.Where(x => x.OriginatesFromEpj).Select(x => x.PhysicalAddressEntity).FirstOrDefault();

            // AreTheSame on the full sets compares address columns only, not the OriginatesFromEpj
            // flag on the join rows, so the EPJ address is checked separately here. noAddresses
            // starts true only when neither a stored EPJ address nor an incoming main address
            // exists; when both exist it becomes whether they match; when only one exists it stays
            // false and forces a rebuild.
            var noAddresses = epjAddress == null && patientAdressenity == null;
            if (!noAddresses && epjAddress != null && obj.Patient.Address != null)
            {
                noAddresses = AreTheSame(new[] { epjAddress }, new[] { patientAdressenity });
            }

            // Example: stored EPJ address and incoming main address have equal columns, and the
            // other addresses match as a set, so nothing is written; drop the main address from
            // the input and every address row is deleted and reinserted.
            if (!(noAddresses && AreTheSame(currentPhysicalAddressEntities, newPhysicalAddressEntities)))
            {
                db.PhysicalAddressEntities.DeleteAllOnSubmit(currentPhysicalAddressEntities);
                db.PatientAddressEntities.DeleteAllOnSubmit(patient.PatientAddressEntities);
                foreach (var paddr in newPhysicalAddressEntities)
                {
                    // Reference equality picks out the entity made from obj.Patient.Address, the
                    // only one flagged as coming from EPJ.
                    var orgFromEpj = paddr == patientAdressenity;
                    var newPaddr = new PatientAddressEntity
                    {
                        PatientId = patient.Id,
                        PhysicalAddressEntity = paddr,
                        OriginatesFromEpj = orgFromEpj
                    };
                    db.PatientAddressEntities.InsertOnSubmit(newPaddr);
                }
            }
        }

        /// <summary>
        /// Multiset comparison that ignores order and primary keys: each match is consumed, so
        /// duplicates must occur equally often. Example: {A, A} against {A, B} passes the count
        /// check, the first A takes A, the second finds only B and the result is false. Two empty
        /// sequences are the same.
        /// </summary>
        internal static bool AreTheSame<TEntity>(IEnumerable<TEntity> entities, IEnumerable<TEntity> theOtherEntities) where TEntity : class
        {
            if (entities.Count() != theOtherEntities.Count())
                return false;

            var notMatchingEntities = new List<TEntity>(theOtherEntities);
            foreach (var thisEntity in entities)
            {
                var foundMatchingEntity = notMatchingEntities.FirstOrDefault(x => HasSameColumnValues(thisEntity, x, false));
                if (foundMatchingEntity != null)
                    notMatchingEntities.Remove(foundMatchingEntity);
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Compares only properties marked with ColumnAttribute, read through reflection on
        /// thisEntity's runtime type, so association properties are ignored. Database-generated and
        /// version columns are always skipped, primary keys only when comparePrimaryKeys is false,
        /// and indexers always. Two nulls count as equal; null against an empty string does not.
        /// </summary>
        public static bool HasSameColumnValues<TEntity>(TEntity thisEntity, TEntity otherEntity, bool comparePrimaryKeys = true)
        {
            var propertyInfos = thisEntity.GetType().GetProperties();
            foreach (var propertyInfo in propertyInfos)
            {
                foreach (ColumnAttribute attribute in propertyInfo.GetCustomAttributes(typeof(ColumnAttribute), false))
                {
                    if (!attribute.IsDbGenerated && !attribute.IsVersion)
                    {
                        if (comparePrimaryKeys || !attribute.IsPrimaryKey)
                        {
                            if (!propertyInfo.GetIndexParameters().Any())
                            {
                                object thisValue = propertyInfo.GetValue(thisEntity, null);
                                object thatValue = propertyInfo.GetValue(otherEntity, null);

                                if (thisValue != null || thatValue != null)
                                {
                                    if (thisValue == null || !thisValue.Equals(thatValue))
                                        return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Always a new entity with a fresh Id; coded fields store their V code, or null when the
        /// code object is missing.
        /// </summary>
        private PhysicalAddressEntity CreatePhysicalAddressEntity(Address address)
        {
            return new PhysicalAddressEntity
            {
                Id = SequentialGuid.NewGuid(),
                City = address.City,
                Country = address.Country?.V,
                County = address.County?.V,
                PostalCode = address.PostalCode,
                Postbox = address.Postbox,
                StreetAdr = address.StreetAdr,
                Type = address.Type?.V
                
            };
        }

        private void UpdateDeliveryComments(FmDataContext db, PatientItem obj, PatientEntity patient)
        {
            // Stored comments and incoming ones are matched on Id; the result lists the stored
            // comments to delete and the incoming comments to add or update, each paired with its
            // stored match, if any.
            var comparison =
                CompareObjectsAndEntities(patient.PatientDeliveryRequestCommentEntities, obj.DeliveryRequestComment, x => x.Id, x => x.Id);
            //Delete
            db.PatientDeliveryRequestCommentEntities.DeleteAllOnSubmit(comparison.EntitiesToDelete);
            //Insert
            foreach (var entity in comparison.ObjectsToAddOrUpdate)
            {
                // No stored comment matched this one, so a new row is inserted.
                if (entity.ExistingEntity == null)
                {
                    // The chained assignment writes the chosen Id back onto the incoming object as
                    // well, so the caller sees the Id that will be stored; Guid.Empty is replaced
                    // by a new sequential GUID.
                    var newEntity = new PatientDeliveryRequestCommentEntity
                    {
                        Id = entity.UpdatedObject.Id = entity.UpdatedObject.Id != Guid.Empty ? entity.UpdatedObject.Id : SequentialGuid.NewGuid(),
                        PatientId = patient.Id,
                        Comment = entity.UpdatedObject.Comment,
                        IsDefault = entity.UpdatedObject.Default
                    };
                    db.PatientDeliveryRequestCommentEntities.InsertOnSubmit(newEntity);
                }
                else
                {
                    // The entity is tracked by db, so these edits are saved by the caller's
                    // SubmitChanges without an explicit update call.
                    var existingEntity = entity.ExistingEntity;
                    existingEntity.Comment = entity.UpdatedObject.Comment;
                    existingEntity.IsDefault = entity.UpdatedObject.Default;
                }
            }
        }

        /// <summary>
        /// All four values are overwritten, so a null argument clears the stored date; an unknown
        /// patientId leaves the database untouched.
        /// </summary>
        public void UpdatePakkeinfo(DateTime? bestillingsfrist, DateTime? lastReceivedM253, DateTime? firstDose, DateTime? lastDose, Guid patientId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var patient = db.PatientEntities.Where(pat => pat.Id == patientId).FirstOrDefault();
                if (patient != null)
                {
                    patient.Bestillingsfrist = bestillingsfrist;
                    patient.LastReceivedM253 = lastReceivedM253;
                    patient.FirstDose = firstDose;
                    patient.LastDose = lastDose;
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Same load, set and submit pattern as UpdatePakkeinfo, for the registration answer flag.
        /// </summary>
        public void UpdateMdRegistrationAnswer(Guid patientId, bool hasAnswered)  {
            using (var db = dataContextProvider.GetNewDataContext())    {
                var patient = db.PatientEntities.Where(item => item.Id == patientId).FirstOrDefault();
                if (patient != null)    {
                    patient.MDRegistrationAnswered = hasAnswered;
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Returns null both for an unknown patient and for a patient with no RefToParent, so
        /// callers cannot tell the two apart.
        /// </summary>
        public string GetRefToParent(Guid patientId) {
            using (var db = dataContextProvider.GetNewDataContext())    {
                var patient = db.PatientEntities.Where(item => item.Id == patientId).FirstOrDefault();
                if (patient != null)    {
                    return patient.RefToParent;
                }
            }

            return null;
        }

        /// <summary>
        /// An unknown patientId writes nothing; a null refToParent clears the stored value.
        /// </summary>
        public void UpdatePatientRefToParent(Guid patientId, string refToParent) {
            using (var db = dataContextProvider.GetNewDataContext()) {
                var patient = db.PatientEntities.Where(item => item.Id == patientId).FirstOrDefault();
                if (patient != null) {
                    patient.RefToParent = refToParent;
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// action.V must be the integer text of the action code, since it is parsed with int.Parse.
        /// Inserting only when absent and deleting only when present makes repeated calls with the
        /// same arguments harmless.
        /// </summary>
        public void SetPatientPendingAction(Guid patientId, CodedString action, bool add)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var exist = db.PatientPendingActionEntities.Where(item => item.PatientId == patientId && item.Action == int.Parse(action.V)).FirstOrDefault();
                if (add && exist == null)
                {
                    db.PatientPendingActionEntities.InsertOnSubmit(new PatientPendingActionEntity
                    {
                        PatientId = patientId,
                        Action = int.Parse(action.V)
                    });
                    db.SubmitChanges();
                }
                else if (!add && exist != null)
                {
                    db.PatientPendingActionEntities.DeleteOnSubmit(exist);
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Replaces the patient's stored pending actions with obj.PendingActions: every existing
        /// row is queued for deletion, so a null or empty list leaves none. Nothing is submitted
        /// here.
        /// </summary>
        private static void UpdatePendingActions(FmDataContext db, PatientItem obj)
        {
            var exist = db.PatientPendingActionEntities.Where(x => x.PatientId == obj.Id).ToList();
            if (exist.Any()) {
                db.PatientPendingActionEntities.DeleteAllOnSubmit(exist);
            }

            if (obj.PendingActions != null && obj.PendingActions.Any())
            {
                obj.PendingActions.ToList().ForEach(x => {
                    db.PatientPendingActionEntities.InsertOnSubmit(new PatientPendingActionEntity {
                        PatientId = obj.Id,
                        Action = Int32.Parse(x.V)
                    });
                });
            }
        }

        /// <summary>
        /// The patient is loaded in a new context, UpdatePloInfo queues its changes on that same
        /// context, and a single SubmitChanges saves them; an unknown patient writes nothing.
        /// </summary>
        public void UpdatePlo(PatientItem obj)
        {
            var db = dataContextProvider.GetNewDataContext();
            var patient = db.PatientEntities.Where(p => p.Id == obj.Id).FirstOrDefault();
            if (patient != null)
            {
                UpdatePloInfo(db, obj, patient);

                db.SubmitChanges();
            }
        }
    }
}
