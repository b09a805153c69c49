/*
 * Converts stored patient entity graphs into PatientItem domain objects for callers, and writes
 * PatientItem values back into the database. ConvertToPatientItem copies the scalar columns first.
 * It then walks the related collections: doctors, unseen incoming messages, identities, addresses,
 * telecoms, PLO, EEA, cave, Helfo, multidose doctor and pharmacy, and pending actions. It also
 * asks other repositories for discharge, medication review and M25 timestamps. Small static
 * helpers turn stored code strings into coding-system values, and GetLocalUser resolves a local
 * user only for institutions known to this installation. Update loads or inserts the entity in a
 * new data context, copies fields, runs the per-area Update helpers, submits once, and only
 * afterwards triggers backlog processing when identities changed.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.MessageHandlers;
using FM.Core.Repositories.Impl;
using CS = FM.Common.DataModel.MsgHead.V2006_05_24.CS;
using Patient = FM.Common.DataModel.MsgHead.V2006_05_24.Patient;
using TeleCom = FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom;

namespace FM.Core.Repositories
{
    public partial class PatientRepository : IPatientRepository
    {
        /// <summary>
        /// Returns null for a null entity. Otherwise it builds a PatientItem from the entity and
        /// its loaded child collections. doNotIncludeDeletedCave is only passed through to
        /// ConvertToCaveInfo. Several values come from other repositories keyed on patient.Id, so
        /// every conversion also runs those lookups.
        /// </summary>
        private FM.Common.DataModel.PatientItem ConvertToPatientItem(FM.Core.Repositories.Impl.PatientEntity patient, bool doNotIncludeDeletedCave = false)
        {
            if (patient == null)
            {
                return null;
            }

            // Nullable columns read with GetValueOrDefault become the type's default when absent,
            // so the planned-review, exclusion and PLL flags read false. Gender and nationality
            // are looked up only when a code is stored. ResponsibleDoctors starts empty and is
            // filled by the loop below. AllKnownIdentIds holds every stored identity value,
            // whether it is current or not.
            var patientItem = new FM.Common.DataModel.PatientItem
            {
                Id = patient.Id,
                HasUnstructuredHistory = patient.HasUnstructuredHistory,
                EpjPasientHash = patient.EpjPatientHash,
                Frikort = patient.Frikort,
                IsSubscribingToReceiveM8 = patient.PermissionToReceiveM8,
                M8SubscriptionDate = patient.PermissionToReceiveM8Date,
                ShipmentLocationId = patient.ShipmentLocationId,
                LastFullM95Time = patient.LastM95Time,
                LastLimitedM95Time = patient.LastLimitedM95Time,
                LastLookupDoneByUser = patient.LastLookupDoneByUser,
                LastRfLookupWithM251 = patient.LastRfLookupWithM251.GetValueOrDefault(),
                LastRfLookupWithM252 = patient.LastRfLookupWithM252.GetValueOrDefault(),
                LastKjLookup = patient.LastKjLookup,
                LastKjLookupFromDate = patient.LastKjLookupFromDate,
                LastReceivedAdmissionDateTime = GetLastReceivedAdmissionDateTime(patient),
                AdmissionDateTime = patient.AdmissionDateTime,
                AdmissionOrganization = patient.AdmissionOrganization,
                AdmissionOrganizationReshId = patient.AdmissionOrganizationReshId,
                Bestillingsfrist = patient.Bestillingsfrist,
                LastReceivedM253 = patient.LastReceivedM253,
                FirstDose = patient.FirstDose,
                LastDose = patient.LastDose,
                Patient = new FM.Common.DataModel.MsgHead.V2006_05_24.Patient
                {
                    DateOfBirth = patient.DateOfBirth,
                    FamilyName = patient.FamilyName,
                    Sex = patient.Gender == null ? null : Gender.FromValue(patient.Gender),
                    GivenName = patient.GivenName,
                    MiddleName = patient.MiddleName,
                    Nationality = patient.Nationality == null ? null : (CS)CountryCodes.FromValue(patient.Nationality),
                },
                ShowLastNameFirstInFullName = serverConfiguration.ShowLastNameFirstInFullName,
                MDRegistrationAnswered = patient.MDRegistrationAnswered,
                MultidoseAgreementLevel = MultidoseAgreement.FromValue(patient.AgreementLevel),
                ResponsibleDoctors = new List<ResponsibleDoctor>(),
                LastRegisteredFastlegeId = patient.LastRegisteredFastlegeId,
                PlannedMedicationReview = patient.PlannedMedicationReview,
                HasPlannedNextReview = patient.HasPlannedNextReview.GetValueOrDefault(false),
                LastMedicationReview = GetLatestMedicationReviewDate(patient.Id),
                ExcludeFromMedicationReview = patient.ExcludeFromMedicationReview.GetValueOrDefault(false),
                PllRegistered = patient.PllRegistered.GetValueOrDefault(false),

                AllKnownIdentIds =
                    patient.PatientIdentEntities.Select(
                        i => { return i.IdentityValue; }).ToList(),

            };
            // Discharge data is not part of the entity graph; it is read separately by patient id.
            patientItem.Discharge = dischargeRepository.Get(patient.Id);
            // Each stored doctor becomes a ResponsibleDoctor. The speciality display name comes
            // from HprClassificationOfSpecialities. When the stored code is not in that list, V
            // keeps the code and DN is an empty string.
            foreach (var doctor in patient.PatientResponsibleDoctorEntities)
            {
                var speciality = FM.Common.DataModel.CodingSystems.HprClassificationOfSpecialities.All.FirstOrDefault(x => x.V == doctor.Speciality);
                var role = RoleToPatientM25.FromValue(doctor.Role);
                patientItem.ResponsibleDoctors.Add(new ResponsibleDoctor
                {
                    FamilyName = doctor.FamilyName,
                    GivenName = doctor.GivenName,
                    Id = doctor.Id,
                    HprId = doctor.HprId,
                    Role = role,
                    Speciality = new FM.Common.DataModel.Stds.CV()
                    {
                        V = doctor.Speciality,
                        DN = speciality != null ? speciality.DN : string.Empty,
                        S = "2.16.578.1.12.4.1.1.7426"
                    },
                    ShowLastNameFirstInFullName = serverConfiguration.ShowLastNameFirstInFullName
                });
                // FastlegeHprId is set for every doctor with the Fastlege role. With several such
                // doctors, the last one in enumeration order wins.
                if (role == RoleToPatientM25.Fastlege)
                {
                    patientItem.FastlegeHprId = doctor.HprId;
                }
            }

            // Only messages that are unseen, incoming and not deleted are shown, newest first.
            // Because of this filter, Seen and Outgoing are always false on the comments added
            // here.
            foreach (var item in patient.PatientMessageEntities.Where(x => !x.Seen && !x.Outgoing && !x.Deleted).OrderByDescending(x => x.Created))
            {
                patientItem.M25GeneralComments.Add(new PatientM25GeneralComment()
                {
                    Created = item.Created,
                    SeenAt = item.SeenAt,
                    SeenBy = item.SeenBy,
                    Id = item.Id,
                    Message = item.Message,
                    Seen = item.Seen,
                    Outgoing = item.Outgoing,
                    SentAt = item.SeenAt,
                    IsPllMessage = item.IsPllComment
                });
            }
            // Must run after Patient is created above. The call returns every identity as a list
            // and also appends the current ones to patientItem.Patient.Ident.
            patientItem.KnownIdentityValues = GetIdentsAndAddToPatient(patientItem.Patient, patient.PatientIdentEntities);
            foreach (var patientDeliveryRequestComment in patient.PatientDeliveryRequestCommentEntities)
            {
                patientItem.DeliveryRequestComment.Add(new DeliveryRequestComment
                {
                    Id = patientDeliveryRequestComment.Id,
                    Comment = patientDeliveryRequestComment.Comment,
                    Default = patientDeliveryRequestComment.IsDefault
                });
            }

            // Addresses that come from the EPJ become the single Patient.Address, so with several
            // of them the last one wins. All other addresses are appended to PatientAddress.
            foreach (var patientAddressEntity in patient.PatientAddressEntities)
            {
                var physicalAddressEntity = patientAddressEntity.PhysicalAddressEntity;

                var address = new Address
                {
                    City = physicalAddressEntity.City,
                    Country = (CS)(physicalAddressEntity.Country == null ? null : FM.Common.DataModel.CodingSystems.CountryCodes.FromValue(physicalAddressEntity.Country)),
                    County = (CS)(physicalAddressEntity.County == null ? null : FM.Common.DataModel.CodingSystems.MunicipalCodes.FromValue(physicalAddressEntity.County)),
                    PostalCode = physicalAddressEntity.PostalCode,
                    Postbox = physicalAddressEntity.Postbox,
                    StreetAdr = physicalAddressEntity.StreetAdr,
                    Type = physicalAddressEntity.Type == null ? null : FM.Common.DataModel.CodingSystems.AddressType.FromValue(physicalAddressEntity.Type),

                };

                if (patientAddressEntity.OriginatesFromEpj)
                {
                    patientItem.Patient.Address = address;
                }
                else
                {
                    patientItem.PatientAddress.Add(address);
                }
            }

            // Each stored telecom address is added to Patient.TeleCom, with its type looked up
            // only when one is stored.
            foreach (var patientTelecomAddressEntity in patient.PatientTelecomAddressEntities)
            {
                var telecomAddressEntity = patientTelecomAddressEntity.TelecomAddressEntity;
                Uri address = null;
                // The Uri constructor throws on text it cannot parse. That exception is swallowed,
                // so the entry is still added, with a null V in TeleAddress.
                try
                {
                    address = new Uri(telecomAddressEntity.Address);
                }
                catch (Exception)
                {
                }
                
                patientItem.Patient.TeleCom.Add(new TeleCom
                {
                    TeleAddress = new URL { V = address },
                    TypeTelecom = telecomAddressEntity.Type == null ? null : FM.Common.DataModel.CodingSystems.TeleCom.FromValue(telecomAddressEntity.Type)
                });
            }

            // PloInfo stays unset when the patient has no PLO record.
            if (patient.PatientPloInfoEntity != null)
            {
                patientItem.PloInfo = new PloInfo
                {
                    Id = patient.PatientPloInfoEntity.Id,
                    Comment = patient.PatientPloInfoEntity.Comment,
                    PloManaged = patient.PatientPloInfoEntity.PloManaged,
                    WithAnotherContract = patient.PatientPloInfoEntity.WithAnotherContract
                };
                // A PloUnit is built only when a PLO HER id is stored. Its municipality code is
                // looked up only when one is present.
                if (patient.PatientPloInfoEntity.PloHerId != null)
                {
                    patientItem.PloInfo.PloUnit = new PloUnit()
                {
                    HerId = patient.PatientPloInfoEntity.PloHerId,
                    Name = patient.PatientPloInfoEntity.PloName,
                    Municipality = patient.PatientPloInfoEntity.PloUnitMunicipality == null ? null : 
                        MunicipalCodes.FromValue(patient.PatientPloInfoEntity.PloUnitMunicipality)
                };
                }

                // Each PLO physical address is copied into PloUnit.PhysicalAddress, with its type
                // resolved through the AddressType coding system.
                foreach (var patientPloAddressEntity in patient.PatientPloInfoEntity.PatientPloAddressEntities)
                {
                    var physicalAddressEntity = patientPloAddressEntity.PhysicalAddressEntity;
                    patientItem.PloInfo.PloUnit.PhysicalAddress.Add(new PhysicalAddress
                    {
                        Id = physicalAddressEntity.Id,
                        City = physicalAddressEntity.City,
                        Description = physicalAddressEntity.Description,
                        PostalCode = physicalAddressEntity.PostalCode,
                        Postbox = physicalAddressEntity.Postbox,
                        StreetAddress = physicalAddressEntity.StreetAdr,
                        Type = (CodedString)(physicalAddressEntity.Type == null ? null : FM.Common.DataModel.CodingSystems.AddressType.FromValue(physicalAddressEntity.Type)),
                    });
                }

                // PLO electronic addresses are copied the same way, and their type also comes from
                // AddressType.
                foreach (var patientPloElectronicAddressEntity in patient.PatientPloInfoEntity.PatientPloElectronicAddressEntities)
                {
                    var electronicAddressEntity = patientPloElectronicAddressEntity.ElectronicAddressEntity;
                    patientItem.PloInfo.PloUnit.ElectronicAddress.Add(new ElectronicAddress
                    {
                        Id = electronicAddressEntity.Id,
                        Address = electronicAddressEntity.Address,
                        Type = (CodedString)(electronicAddressEntity.Type == null ? null : FM.Common.DataModel.CodingSystems.AddressType.FromValue(electronicAddressEntity.Type)),
                    });
                }
            }
             
            // EEA data maps to Utlending. Konvensjonsland and EOSDok go through
            // GetCsFromCodingSystem, so codes that are not in the lists are kept as raw values.
            if (patient.PatientEEAInfoEntity != null)
            {
                patientItem.Utlending = new Utlending
                {
                    ArbeidstakerNorge = patient.PatientEEAInfoEntity.ArbeidstakerNorge,
                    Konvensjonsland = GetKonvensjonsland(patient.PatientEEAInfoEntity.Konvensjonsland),
                    EEA = new EEA
                    {
                        EEACardId = patient.PatientEEAInfoEntity.EEACardId,
                        EEAGyldighet = patient.PatientEEAInfoEntity.EEAgyldighet,
                        EEAGyldighetFra = patient.PatientEEAInfoEntity.EEAgyldighetFra,
                        EEAId = patient.PatientEEAInfoEntity.EEAId,
                        EEATrygdekontorNavn = patient.PatientEEAInfoEntity.EEAtrygdekontorNavn,
                        EEATrygdekontorNr = patient.PatientEEAInfoEntity.EEAtrygdekontorNr,
                        EEADok = GetEosDok(patient.PatientEEAInfoEntity.EOSDok)
                    }
                };
            }

            // The second argument is fixed to false; only doNotIncludeDeletedCave varies with the
            // caller.
            patientItem.CaveInfoIncludingDiscarded = ConvertToCaveInfo(patient, false, doNotIncludeDeletedCave);

            // Deleted Helfo applications are filtered out before conversion.
            patientItem.HelfoApplication = helfoAppRepo.ConvertHelfoApplications(patient.HelfoApplicationEntities.Where(x => !x.isDeleted));
            patientItem.CurrentMultidoseDoctor = GetMultidoseDoctor(patient.MultidoseDoctorEntity);
            // The last M251 timestamp is fetched only when the current multidose doctor resolves
            // to a local user. clock.Now is passed as the reference time for that lookup.
            if (patientItem.CurrentMultidoseDoctor?.LocalUser != null)
            {
                var lastM251Message = m25MessagesRepository.GetPreviousM251(patient.Id, clock.Now);
                patientItem.CurrentMultidoseDoctor.LastM251Timestamp = lastM251Message?.Timestamp;
            }
            // The previous doctor is converted the same way, but no M251 timestamp is looked up
            // for it.
            patientItem.PreviousMultidoseDoctor = GetMultidoseDoctor(patient.PreviousMultidoseDoctorEntity);
            // For the pharmacy, the phone type is found by matching the stored type against
            // TeleCom.All and is null when nothing matches. The address type is wrapped as a raw
            // CodedString with no lookup, unlike patient addresses.
            if (patient.MultidosePharmacyEntity != null)
            {
                patientItem.MultidosePharmacy = new MultiDosePharmacy
                {
                    ActiveUntil = patient.MultidosePharmacyEntity.ActiveUntil,
                    Konsesjonsnr = patient.MultidosePharmacyEntity.Konsesjonsnummer,
                    Name = patient.MultidosePharmacyEntity.Name,
                    Telephone = patient.MultidosePharmacyEntity.TelecomAddressEntity?.Address,
                    TelephoneType = patient.MultidosePharmacyEntity.TelecomAddressEntity != null
                    ? FM.Common.DataModel.CodingSystems.TeleCom.All.Where(code => code.V == patient.MultidosePharmacyEntity.TelecomAddressEntity.Type).FirstOrDefault()
                    : null,
                    Address = patient.MultidosePharmacyEntity.PhysicalAddressEntity == null
                    ? null
                    : new PhysicalAddress
                    {
                        City = patient.MultidosePharmacyEntity.PhysicalAddressEntity.City,
                        PostalCode = patient.MultidosePharmacyEntity.PhysicalAddressEntity.PostalCode,
                        Postbox = patient.MultidosePharmacyEntity.PhysicalAddressEntity.Postbox,
                        StreetAddress = patient.MultidosePharmacyEntity.PhysicalAddressEntity.StreetAdr,
                        Type = new CodedString { V = patient.MultidosePharmacyEntity.PhysicalAddressEntity.Type },
                    },
                };
            }
            // PendingActions is replaced only when at least one entity exists; otherwise it keeps
            // whatever PatientItem initialises it to.
            if (patient.PatientPendingActionEntities != null && patient.PatientPendingActionEntities.Any())
            {
                patientItem.PendingActions = new List<CodedString>();
                patient.PatientPendingActionEntities.ToList().ForEach(x =>
                {
                    // Action is formatted with the invariant culture so its text compares equal to
                    // V whatever the server culture is. First throws InvalidOperationException if
                    // a stored action has no matching code.
                    patientItem.PendingActions.Add(FM.Common.DataModel.CodingSystems.PatientPendingActions.All.First(a => a.V == x.Action.ToString((IFormatProvider)CultureInfo.InvariantCulture)));
                });
            }
            // Both M25 timestamps are read from the message repository on every conversion,
            // independent of the entity graph.
            patientItem.LastM25Time = m25MessagesRepository.GetLastM25Time(patient.Id);
            patientItem.LastReceivedM251Time = m25MessagesRepository.GetLastReceivedM251Time(patient.Id);
            
            return patientItem;
        }

        /// <summary>
        /// Returns null when either argument is null. Otherwise it returns an Ident for every
        /// stored identity and appends the current ones to patient.Ident without removing existing
        /// entries. Separate Ident instances go into the returned list and into patient.Ident.
        /// </summary>
        private static List<Ident> GetIdentsAndAddToPatient(
            Patient patient,
            IEnumerable<PatientIdentEntity> patientIdentEntities)
        {
            List<Ident> retVal = null;
            if (patient != null && patientIdentEntities != null)
            {
                retVal = new List<Ident>();
                foreach (var identEntity in patientIdentEntities)
                {
                    var ident = new Ident
                    {
                        TypeId = FM.Common.DataModel.CodingSystems.Identity.FromValue(identEntity.IdentityType),
                        Id = identEntity.IdentityValue
                    };

                    retVal.Add(ident);

                    if (identEntity.IsCurrent)
                    {
                        patient.Ident.Add(new Ident
                        {
                            TypeId = FM.Common.DataModel.CodingSystems.Identity.FromValue(identEntity.IdentityType),
                            Id = identEntity.IdentityValue
                        });
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Uses its own short-lived data context, disposed on return. Returns an empty list when
        /// the patient has no pending actions, and applies the same First lookup as the conversion
        /// above.
        /// </summary>
        public IList<CodedString> GetPatientPendingActions(Guid patientId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var retVal = new List<CodedString>();
                db.PatientPendingActionEntities.Where(x => x.PatientId == patientId).ToList().ForEach(x =>
                {
                    retVal.Add(FM.Common.DataModel.CodingSystems.PatientPendingActions.All.First(a => a.V == x.Action.ToString((IFormatProvider)CultureInfo.InvariantCulture)));
                });

                return retVal;
            }
        }
        /// <summary>
        /// Hides the received admission time when it belongs to another institution. Example: with
        /// admission institution A and current institution B, the result is null. If there is no
        /// current institution, the comparison is against null, so any stored institution id also
        /// gives null.
        /// </summary>
        private DateTime? GetLastReceivedAdmissionDateTime(FM.Core.Repositories.Impl.PatientEntity patient)
        {
            if (patient.LastReceivedAdmissionDateTime != null &&
                patient.AdmissionInstitutionId != null &&
                patient.AdmissionInstitutionId != institutionInformation.GetCurrentInstitution()?.InstitutionId)
            {
                return null;
            }

            return patient.LastReceivedAdmissionDateTime;
        }

        /// <summary>
        /// A null entity gives null. The local user is resolved through GetLocalUser with the
        /// default institution scope.
        /// </summary>
        private MultiDoseDoctor GetMultidoseDoctor(FM.Core.Repositories.Impl.MultidoseDoctorEntity multidoseDoctor)
        {
            if (multidoseDoctor == null)
            {
                return null;
            }

            return new MultiDoseDoctor
            {
                Id = multidoseDoctor.Id,
                ActiveUntil = multidoseDoctor.ActiveUntil,
                ActiveFrom = multidoseDoctor.ActiveFrom,
                Hpr = multidoseDoctor.Hpr,
                Name = multidoseDoctor.Name,
                OrganizationName = multidoseDoctor.OrganizationName,
                Telephone = multidoseDoctor.TelecomAddressEntity?.Address,
                TelephoneType = multidoseDoctor.TelecomAddressEntity != null ? FM.Common.DataModel.CodingSystems.TeleCom.FromValue(multidoseDoctor.TelecomAddressEntity.Type) : null,
                HerId = multidoseDoctor.HerId,
                LocalUser = GetLocalUser(multidoseDoctor),
                LastM921Time = multidoseDoctor.LastM921Time,
            };
        }

        /// <summary>
        /// Both ids must be non-blank and the HER id must belong to an institution in this
        /// installation. After that, the user is looked up by HPR id when there is no current
        /// institution, when the current one has the same HER id, or when isForAllInstitutions is
        /// set. Example: a known HER id of another institution gives null unless
        /// isForAllInstitutions is true.
        /// </summary>
        private User GetLocalUser(string hprId, string herId, bool isForAllInstitutions = false)
        {
            User retVal = null;
            if (!string.IsNullOrWhiteSpace(hprId) && !string.IsNullOrWhiteSpace(herId) && InstitutionExistsInCurrentInstallation(herId))
            {
                var institution = institutionInformation.GetCurrentInstitution();
                if ((institution != null && institution.HerId == herId) || institution == null || isForAllInstitutions)
                {
                    retVal = userRepository.GetUserByHprId(hprId);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Null-safe wrapper that feeds the doctor's HPR and HER ids to the overload above.
        /// </summary>
        private User GetLocalUser(FM.Core.Repositories.Impl.MultidoseDoctorEntity multidoseDoctor, bool isForAllInstitutions = false)
        {
            User retVal = null;
            if (multidoseDoctor != null)
            {
                retVal = GetLocalUser(multidoseDoctor.Hpr, multidoseDoctor.HerId, isForAllInstitutions);
            }
            return retVal;
        }

        /// <summary>
        /// Wraps the HER id as an organization Ident of type Her and checks whether any institution
        /// matches it.
        /// </summary>
        private bool InstitutionExistsInCurrentInstallation(string herId)
        {
            var herIdIdent = new Ident(herId, (FM.Common.DataModel.MsgHead.V2006_05_24.CV)FM.Common.DataModel.CodingSystems.IdTypesForOrganizations.Her);
            return institutionRepository.GetInstitutionByIdents(new[] { herIdIdent }, false) != null;
        }

        /// <summary>
        /// Resolves an EEA documentation code, keeping unknown codes as raw values.
        /// </summary>
        private static FM.Common.DataModel.Stds.CS GetEosDok(string eosDok)
        {
            return GetCsFromCodingSystem(eosDok, FM.Common.DataModel.CodingSystems.EosDocumetnationType.All);
        }

        /// <summary>
        /// Resolves a country code against the full CountryCodes list.
        /// </summary>
        private static FM.Common.DataModel.Stds.CS GetKonvensjonsland(string konvensjonsland)
        {
            return GetCsFromCodingSystem(konvensjonsland, FM.Common.DataModel.CodingSystems.CountryCodes.All.ToList());
        }

        /// <summary>
        /// A null code gives null. A match is copied into a new CS with its V and DN. A code that
        /// is not in the list still yields a value: for example "ZZ" becomes a CS with V and DN
        /// both set to "ZZ".
        /// </summary>
        private static FM.Common.DataModel.Stds.CS GetCsFromCodingSystem(string codeToFind, List<CodedString> allCodes)
        {
            CS retVal = null;
            if (codeToFind != null)
            {
                retVal = allCodes
                    .Where(code => code.V == codeToFind)
                    .Select(code =>
                        new CS
                        {
                            V = code.V,
                            DN = code.DN
                        }).FirstOrDefault();
                if (retVal == null)
                {
                    retVal = new CS {V = codeToFind, DN = codeToFind};
                }
            }
            return retVal;
        }

        /// <summary>
        /// Creates the patient row when none exists for obj.Id. retainEpjPatientHash decides two
        /// things: whether obj's EPJ hash is kept or cleared, and whether multidose info is
        /// written.
        /// </summary>
        public void Update(PatientItem obj, bool retainEpjPatientHash)
        {
            var db = dataContextProvider.GetNewDataContext();
            try
            {
                var patientEntity = db.PatientEntities.Where(item => item.Id == obj.Id).FirstOrDefault();
                if (patientEntity == null)
                {
                    patientEntity = new PatientEntity { Id = obj.Id };
                    db.PatientEntities.InsertOnSubmit(patientEntity);
                }


                if (!retainEpjPatientHash)
                {
                    // This clears the hash on the caller's object itself, so the caller also sees
                    // null afterwards.
                    obj.EpjPasientHash = null;
                }

                // The scalar fields are overwritten from obj each time; the coded values are
                // stored as their V text or null.
                patientEntity.DateOfBirth = obj.Patient.DateOfBirth;
                patientEntity.FamilyName = obj.Patient.FamilyName;
                patientEntity.Frikort = obj.Frikort;
                patientEntity.Gender = obj.Patient.Sex?.V;
                patientEntity.GivenName = obj.Patient.GivenName;
                patientEntity.MiddleName = obj.Patient.MiddleName;
                patientEntity.Nationality = obj.Patient.Nationality?.V;
                patientEntity.HasUnstructuredHistory = obj.HasUnstructuredHistory;
                patientEntity.EpjPatientHash = obj.EpjPasientHash;
                patientEntity.ShipmentLocationId = obj.ShipmentLocationId;
                patientEntity.MDRegistrationAnswered = obj.MDRegistrationAnswered;
                patientEntity.AgreementLevel = obj.MultidoseAgreementLevel != null ? obj.MultidoseAgreementLevel.V : null;
                patientEntity.LastRegisteredFastlegeId = obj.LastRegisteredFastlegeId;
                patientEntity.ExcludeFromMedicationReview = obj.ExcludeFromMedicationReview;
                patientEntity.PllRegistered = obj.PllRegistered;

                // UpdateIdents runs first. Its result decides whether message backlog processing
                // runs after a successful submit.
                var identsWereChanged = UpdateIdents(db, obj);

                //Update Delivery comments
                UpdateDeliveryComments(db, obj, patientEntity);

                //Update address
                UpdateAdresses(db, obj, patientEntity);

                //Update TelecomAddress, i.e. phone numbers
                UpdateTelecomAddresses(db, obj, patientEntity);

                //Update PLO info
                UpdatePloInfo(db, obj, patientEntity);

                //Update EEA
                UpdateEEAInfo(db, obj, patientEntity);

                // Every helper only stages changes in the same data context. Nothing is written
                // until SubmitChanges, so an error in any helper leaves the database unchanged.
                UpdateCaveInfo(db, obj, patientEntity);
                //Update Pending Actions
                UpdatePendingActions(db, obj);

                //Update multidoseinfo if not from EPJ
                if (!retainEpjPatientHash)
                {
                    // Multidose info is written only when the EPJ hash is not retained.
                    UpdateMultidoseInfo(db, obj, patientEntity);
                }

                //Update responsible doctors
                UpdateResponsibleDoctor(db, obj, patientEntity);

                // Persists all staged inserts, updates and deletes in a single submit.
                db.SubmitChanges();

                if (identsWereChanged)
                {
                    // Runs only after the submit succeeded, and receives the id of every identity
                    // now on obj.Patient.
                    messageBacklogHandler.ProcessMessagesAsNeeded(obj.Patient.Ident.Select(id => id.Id).ToList());
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // The SQL error is rethrown with the patient's identities attached, formatted as
                // DN:Id and joined with " / ". The original exception is kept as the inner
                // exception.
                var identifiers = string.Join(" / ",
                    obj.Patient.Ident.Select(ident => $"{ident.TypeId.DN}:{ident.Id}"));
                throw new ArgumentOutOfRangeException(
                    $"Error updating the patient with the following identifiers:\n{identifiers}", e);
            }
            catch (ChangeConflictException ce)
            {
                IList<string> tableNames = null;
                try
                {
                    // Maps each conflicting object's type to its table through the data context
                    // mapping, so the conflicting tables can be named.
                    tableNames = db.ChangeConflicts
                        .Select(changeConflict => db.Mapping.GetTable(changeConflict.Object.GetType()))
                        .Select(table => table.TableName)
                        .ToList();
                }
                finally
                {
                    // The throw in finally runs whether the table lookup succeeded or not. When
                    // names were found, they are appended to a new exception that wraps the
                    // original one.
                    if (tableNames != null && tableNames.Any())
                    {
                        throw new ChangeConflictException($"{ce.Message}\nTables: {string.Join(",", tableNames)}",
                            ce);
                    }
                    // When no table names are available, the original conflict exception is thrown
                    // again.
                    throw ce;
                }

            }
        }
    }
}
