/*
 * Sends a signed M271 message to Rf and applies the answer to the stored patient's multidose
 * doctor and pharmacy. The message type and signature are checked before the web call. If the
 * reply has an AppRec, its errors are passed on, and the local doctor may be cleared. Otherwise an
 * M272 in the reply supplies the central doctor and pharmacy, which are copied onto the patient
 * and saved through the patient repository. Failures inside the call and the mapping are caught
 * and reported on the response instead of being thrown.
 */
using System;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{

    public class RfMultidoseFetcher : IRfMultidoseFetcher
    {
        private readonly IReseptformidlerWebService webService;
        private readonly IPatientRepository patientRepository;
        private readonly IUserRepository userRepository;
        private readonly IUserInformation userInformation;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IMsgHeadValidator validator;
        private readonly IClock clock;

        public RfMultidoseFetcher(IReseptformidlerWebService webService, IMsgHeadValidator validator, IPatientRepository patientRepository, IUserInformation userInformation, IUserRepository userRepository, IInstitutionInformation institutionInformation, IClock clock)
        {
            this.webService = webService;
            this.validator = validator;
            this.patientRepository = patientRepository;
            this.userRepository = userRepository;
            this.userInformation = userInformation;
            this.institutionInformation = institutionInformation;
            this.clock = clock;
        }

        /// <summary>
        /// The response is never null; it stays empty when the service returns null. deregister
        /// decides whether an M272 answer clears or replaces the local doctor, and patientId names
        /// the patient that is loaded and saved.
        /// </summary>
        public M271Response RegisterMultidoseDoctor(MsgHead signedM271Message, bool deregister, Guid patientId)
        {
            var response = new M271Response();
            // These two checks run outside the try block, so anything they throw reaches the
            // caller instead of landing in TechnicalError.
            signedM271Message.AssertSingleDocumentIsOfType<Common.DataModel.M271.V2013_04_16.M271>();
            validator.AssertSignature(signedM271Message);
            try
            {
                var result = webService.ProcessM271(signedM271Message);
                if (result != null)
                {
                    if (result.AppRec != null)
                    {
                        // Every AppRec error is copied to the response, even when the local doctor
                        // is still cleared below.
                        foreach (var rule in result.AppRec.Error)
                        {
                            response.AddError(rule);
                        }

                        // The local doctor is cleared when the AppRec lists no errors or includes
                        // error code C152. For example, an AppRec whose only error is C152 still
                        // moves the current doctor to previous and saves the patient.
                        if ((deregister && result.AppRec.Error == null) || !result.AppRec.Error.Any() ||
                            result.AppRec.Error.Any(x => x.V == CodingSystems.EReseptErrorCodes.C152.V))
                        {
                            var patient = patientRepository.GetPatientById(patientId, false);
                            // Previous becomes a field-by-field copy of the current doctor without
                            // ActiveFrom or LocalUser, or null when there is no current doctor.
                            patient.PreviousMultidoseDoctor = patient.CurrentMultidoseDoctor == null ? null : new MultiDoseDoctor
                            {
                                ActiveUntil = patient.CurrentMultidoseDoctor.ActiveUntil,
                                HerId = patient.CurrentMultidoseDoctor.HerId,
                                Hpr = patient.CurrentMultidoseDoctor.Hpr,
                                Name = patient.CurrentMultidoseDoctor.Name,
                                OrganizationName = patient.CurrentMultidoseDoctor.OrganizationName,
                                Telephone = patient.CurrentMultidoseDoctor.Telephone,
                                TelephoneType = patient.CurrentMultidoseDoctor.TelephoneType,
                            };
                            patient.CurrentMultidoseDoctor = null;
                            patientRepository.Update(patient, false);
                            response.Patient = patient;
                        }
                    }
                    else
                    {
                        // Without an AppRec, the reply's MsgHead is searched for an M272, and m272
                        // stays null when none is found. In that case the patient is loaded and
                        // returned unchanged and unsaved.
                        var m272 = result.MsgHead.ExistsSingleDocumentOfType<Common.DataModel.M272.V2013_04_16.M272>()
                            ? result.MsgHead.FindSingleDocument<Common.DataModel.M272.V2013_04_16.M272>()
                            : null;
                        var patient = patientRepository.GetPatientById(patientId, false);
                        if (m272 != null)
                        {
                            response.RegistrertEndring = m272.RegistrertEndring;

                            var user = userRepository.GetUserByUserId(userInformation.UserId);
                            // True when the central record names a multidose doctor whose HPR id
                            // equals the signed-in user's. The user is dereferenced here, so the
                            // signed-in user must exist in the user repository.
                            response.PossibleLocalVsCentralConflict =
                                m272.Multidoselege != null && m272.Multidoselege.HprId == user.HprId;
                            if (deregister)
                            {
                                // This is the same copy as in the AppRec branch: the current
                                // doctor becomes previous and current is cleared.
                                patient.PreviousMultidoseDoctor = patient.CurrentMultidoseDoctor == null ? null : new MultiDoseDoctor
                                {
                                    ActiveUntil = patient.CurrentMultidoseDoctor.ActiveUntil,
                                    HerId = patient.CurrentMultidoseDoctor.HerId,
                                    Hpr = patient.CurrentMultidoseDoctor.Hpr,
                                    Name = patient.CurrentMultidoseDoctor.Name,
                                    OrganizationName = patient.CurrentMultidoseDoctor.OrganizationName,
                                    Telephone = patient.CurrentMultidoseDoctor.Telephone,
                                    TelephoneType = patient.CurrentMultidoseDoctor.TelephoneType,
                                };
                                patient.CurrentMultidoseDoctor = null;
                            }
                            else if (m272.RegistrertEndring || response.PossibleLocalVsCentralConflict)
                            {
                                // A registration reaches this point only when Rf reports a
                                // registered change or the conflict flag is set. With neither, the
                                // stored doctors stay as they are, while the pharmacy is still
                                // refreshed below.
                                var currentInstitution = institutionInformation.GetCurrentInstitution();

                                // The new current doctor is the signed-in user at the current
                                // institution, starting now. The telephone number and its type
                                // come from the user's first TeleCom entry and stay null when that
                                // list is empty.
                                patient.CurrentMultidoseDoctor = new MultiDoseDoctor
                                {
                                    HerId = currentInstitution.HerId,
                                    Hpr = user.HprId,
                                    Name = user.FullName,
                                    OrganizationName = currentInstitution.Name,
                                    Telephone = user.HealthcareProfessional.TeleCom.Any() ? user.HealthcareProfessional.TeleCom[0].TeleAddress.V.ToString() : null,
                                    TelephoneType = user.HealthcareProfessional.TeleCom.Any() ? user.HealthcareProfessional.TeleCom[0].TypeTelecom : null,
                                    ActiveFrom = clock.Now,
                                    LocalUser = user
                                };


                                // The doctor named centrally in the M272 becomes the previous
                                // doctor, with a missing HPR id, name or organisation stored as an
                                // empty string. When no doctor is named, previous is cleared.
                                if (m272.Multidoselege != null)
                                {
                                    patient.PreviousMultidoseDoctor = new MultiDoseDoctor
                                    {
                                        ActiveUntil = m272.Multidoselege.AktivTil,
                                        HerId = m272.Multidoselege.HerId?.Id,
                                        Hpr = m272.Multidoselege.HprId ?? String.Empty,
                                        Name = m272.Multidoselege.Navn ?? String.Empty,
                                        OrganizationName = m272.Multidoselege.Org ?? String.Empty,
                                        Telephone = m272.Multidoselege.Telefon?.TeleAddress.V.ToString(),
                                        TelephoneType =
                                            m272.Multidoselege.Telefon == null
                                                ? null
                                                : new Common.DataModel.MsgHead.V2006_05_24.CS {V = m272.Multidoselege.Telefon.TypeTelecom.V},
                                    };
                                }                                
                                else
                                {
                                    patient.PreviousMultidoseDoctor = null;
                                }
                            }

                            // The pharmacy is taken from the M272 for both registration and
                            // deregistration, and is cleared when the M272 names none.
                            // Konsesjonsnr is read directly, so it must be present whenever a
                            // pharmacy is.
                            if (m272.Multidoseapotek != null)
                            {
                                patient.MultidosePharmacy = new MultiDosePharmacy
                                {
                                    ActiveUntil = m272.Multidoseapotek.AktivTil,
                                    Konsesjonsnr = m272.Multidoseapotek.Konsesjonsnr.Id,
                                    Name = m272.Multidoseapotek.Navn,
                                    Telephone =
                                        m272.Multidoseapotek.Telefon != null
                                            ? m272.Multidoseapotek.Telefon.TeleAddress.V.ToString()
                                            : null,
                                    TelephoneType =
                                        m272.Multidoseapotek.Telefon == null
                                            ? null
                                            : new Common.DataModel.MsgHead.V2006_05_24.CS {V = m272.Multidoseapotek.Telefon.TypeTelecom.V},
                                    Address = m272.Multidoseapotek.Adresse == null
                                        ? null
                                        : new PhysicalAddress
                                        {
                                            City = m272.Multidoseapotek.Adresse.City,
                                            PostalCode = m272.Multidoseapotek.Adresse.PostalCode,
                                            Postbox = m272.Multidoseapotek.Adresse.Postbox,
                                            StreetAddress = m272.Multidoseapotek.Adresse.StreetAdr,
                                            Type = m272.Multidoseapotek.Adresse.Type
                                        },
                                };
                            }
                            else
                            {
                                patient.MultidosePharmacy = null;
                            }                      

                            // A single save covers both the doctor changes and the pharmacy
                            // changes.
                            patientRepository.Update(patient, false);
                        }

                        // This is set even when no M272 was found, so the caller gets the loaded
                        // patient either way.
                        response.Patient = patient;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try, from the web call or from mapping, becomes a short
                // message plus the full exception text. AppRec errors already added before the
                // failure stay on the response.
                response.TechnicalErrorMessage = ex.Message;
                response.TechnicalError = ex.ToString();
            }

            return response;
        }
    }
}
