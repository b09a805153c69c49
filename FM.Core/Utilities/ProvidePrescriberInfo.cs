/*
 * Works out which user should appear as the prescriber of a prescription, looking users up in the
 * user repository. The Forskriver-returning GetPrescriber and GetPrintablePrescriber both first
 * derive a candidate from the prescription's Prescriber, by user name or by HPR with and without
 * leading zeros. They then pick the final prescriber by prescription state and type, preferring a
 * stored user and falling back to the name and HPR carried on the prescription. The
 * Prescriber-returning GetPrescriber goes the other way: it turns a name and HPR into a Prescriber
 * and memoises the result in a dictionary the caller owns.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Core.Repositories;

namespace FM.Core.Utilities
{
    public class ProvidePrescriberInfo : IProvidePrescriberInfo
    {
        private readonly IUserRepository userRepository;

        public ProvidePrescriberInfo(IUserRepository userRepository)
        {
            this.userRepository = userRepository;
        }

        /// <summary>
        /// forM25 is passed through unchanged; it only alters the registration-only branch of
        /// GetPrescriber.
        /// </summary>
        public Forskriver GetPrescriberFromVibItem(VibItem prescription, bool forM25)
        {
            return GetPrescriber(prescription.Prescriber, prescription.CurrentState, prescription.PrescriptionProperties.ResponsibleDoctorId,
                prescription.PrescriptionType.V, prescription.PrescriberName(false), prescription.PrescriberHpr(),
                prescription.AuthoringInfo.ApprovedBy, prescription.AuthoringInfo.PrescriptionRegisteredByUserId, forM25);
        }

        /// <summary>
        /// Returns null when no rule yields a prescriber, including for any prescription type not
        /// named below.
        /// </summary>
        public Forskriver GetPrescriber(Prescriber prescriber, CodedString currentState, Guid? responsibleDoctorId,
            string prescriptionType, string prescriberName, string prescriberHpr, Guid? approvedById, Guid registeredById, bool forM25)
        {
            Forskriver prescriberOnPrescription = null;
            Forskriver prescriberFromPrescriber = null;
            // A Prescriber with a user name relies solely on that name: if no user matches, the
            // candidate stays null and the HPR is not tried.
            if (prescriber != null)
            {
                var userName = prescriber.Username;
                if (!string.IsNullOrEmpty(userName))
                {
                    var userByUserName = userRepository.GetUserByUserName(userName);
                    if (userByUserName != null)
                    {
                        prescriberFromPrescriber = new Forskriver
                        {
                            BrukerNavn = userByUserName.UserName,
                            FullNavn = userByUserName.FullName,
                            Hpr = userByUserName.HprId
                        };
                    }
                }
                else if (!prescriber.IsEmpty)
                {
                    // The exact HPR is tried first, and the zero-trimmed form only when it finds
                    // nobody. With no user at all, the candidate keeps the prescriber's own name
                    // and HPR and has no BrukerNavn.
                    var userByHpr = userRepository.GetUserByHprId(prescriber.Hpr)
                                    ?? userRepository.GetUserByHprIdTrimLeadingZeros(prescriber.Hpr);
                    if (userByHpr != null)
                    {
                        prescriberFromPrescriber = new Forskriver
                        {
                            BrukerNavn = userByHpr.UserName,
                            FullNavn = userByHpr.FullName,
                            Hpr = userByHpr.HprId
                        };
                    }
                    else
                    {
                        prescriberFromPrescriber = new Forskriver
                        {
                            FullNavn = prescriber.Name,
                            Hpr = prescriber.Hpr
                        };
                    }
                }
            }

            // A draft prefers the candidate from the Prescriber and only then the responsible
            // doctor. If neither exists, or the doctor id matches no user, the result is null.
            if (currentState == VibItemStates.Draft)
            {
                if (prescriberFromPrescriber != null)
                {
                    prescriberOnPrescription = prescriberFromPrescriber;
                }
                else if (responsibleDoctorId.HasValue)
                {
                    var user = userRepository.GetUserByUserId(responsibleDoctorId.Value);
                    // Stays null if the responsible doctor id matches no user.
                    if (user != null)
                        prescriberOnPrescription = new Forskriver { BrukerNavn = user.UserName, FullNavn = user.FullName, Hpr = user.HprId };
                }
            }
            else if (prescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription.V
                     || prescriptionType == CodingSystems.PrescriptionType.PhonePrescription.V
                     || prescriptionType == CodingSystems.PrescriptionType.RegistrationOnly.V)
            {
                // Registration-only prescriptions keep an existing candidate. Without one, forM25
                // leaves them with no prescriber, while the other types in this group resolve
                // through the approving or registering user.
                if (prescriptionType == CodingSystems.PrescriptionType.RegistrationOnly.V && prescriberFromPrescriber != null)
                {
                    prescriberOnPrescription = prescriberFromPrescriber;
                }
                else if (!(forM25 && prescriptionType == CodingSystems.PrescriptionType.RegistrationOnly.V))
                {
                    // Picks approvedById when it holds a non-empty value, otherwise
                    // registeredById, which may itself be empty. For example, approvedById null
                    // and registeredById set gives registeredById.
                    var id = approvedById.HasValue && approvedById.Value != Guid.Empty
                       ? approvedById.Value
                       : registeredById != Guid.Empty
                           ? registeredById
                           : Guid.Empty;
                    if (id != Guid.Empty)
                    {
                        var apprByUser = userRepository.GetUserByUserId(id);
                        // A user id that matches no user leaves the result null, without falling
                        // back to the candidate.
                        if (apprByUser != null)
                        {
                            if (!string.IsNullOrWhiteSpace(apprByUser.HprId))
                            {
                                // The stored user's own HPR is used, not any HPR carried on the
                                // prescription.
                                prescriberOnPrescription = new Forskriver { BrukerNavn = apprByUser.UserName, FullNavn = apprByUser.FullName, Hpr = apprByUser.HprId };
                            }
                            else
                            {
                                // Should never happen under normal conditions, because the system should block approving users without HPRs.
                                // But to be safe, this will keep it as draft if onbody ever saves to the database without an HPR for the approvedBy user.
                                prescriberOnPrescription = prescriberFromPrescriber;
                            }
                        }
                    }
                    else if (currentState == VibItemStates.M1Pending && prescriberFromPrescriber != null)
                    {
                        // Work-around since not all prescriptions got ApprovedBy during registration before this was checked in.
                        // Known prescription types this has affected: 9, 12 and 16. But there could be others, so this was
                        //   removed for all M1Pending prescriptions.
                        prescriberOnPrescription = prescriberFromPrescriber;
                    }
                }
            }
            else if (prescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription.V 
                     || prescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription.V 
                     || prescriptionType == CodingSystems.PrescriptionType.FaxPrescription.V)
            {
                // Only an exact HPR match is tried here. When no user matches, the name and HPR
                // passed in are used as they are, so BrukerNavn stays null.
                if (!string.IsNullOrWhiteSpace(prescriberHpr))
                {
                    var userByHpr = userRepository.GetUserByHprId(prescriberHpr);
                    if (userByHpr != null)
                    {
                        prescriberOnPrescription = new Forskriver { BrukerNavn = userByHpr.UserName, FullNavn = userByHpr.FullName, Hpr = userByHpr.HprId };
                    }
                    else
                    {
                        prescriberOnPrescription = new Forskriver { FullNavn = prescriberName, Hpr = prescriberHpr };
                    }
                }
                else if (prescriberFromPrescriber != null)
                {
                    prescriberOnPrescription = prescriberFromPrescriber;
                }
            }
            else if (prescriptionType == CodingSystems.PrescriptionType.ImportedPrescription.V)
            {
                // Imported prescriptions follow the same HPR-first rule as the group above.
                if (!string.IsNullOrWhiteSpace(prescriberHpr))
                {
                    var userByHpr = userRepository.GetUserByHprId(prescriberHpr);
                    if (userByHpr != null)
                    {
                        prescriberOnPrescription = new Forskriver { BrukerNavn = userByHpr.UserName, FullNavn = userByHpr.FullName, Hpr = userByHpr.HprId };
                    }
                    else
                    {
                        prescriberOnPrescription = new Forskriver { FullNavn = prescriberName, Hpr = prescriberHpr };
                    }
                }
                else if (prescriberFromPrescriber != null)
                {
                    prescriberOnPrescription = prescriberFromPrescriber;
                }
            }
            return prescriberOnPrescription;
        }

        /// <summary>
        /// Derives the same candidate from the Prescriber as GetPrescriber, but chooses the printed
        /// prescriber without regard to state, forM25 or the approving user.
        /// </summary>
        public Forskriver GetPrintablePrescriber(VibItem prescription)
        {
            Forskriver prescriberOnPrescription = null;
            Forskriver prescriberFromPrescriber = null;
            if (prescription.Prescriber != null)
            {
                var prescriber = prescription.Prescriber;
                var userName = prescriber.Username;
                if (!string.IsNullOrEmpty(userName))
                {
                    var userByUserName = userRepository.GetUserByUserName(userName);
                    if (userByUserName != null)
                    {
                        prescriberFromPrescriber = new Forskriver
                        {
                            BrukerNavn = userByUserName.UserName,
                            FullNavn = userByUserName.FullName,
                            Hpr = userByUserName.HprId
                        };
                    }
                }
                else if (!prescriber.IsEmpty)
                {
                    var userByHpr = userRepository.GetUserByHprId(prescriber.Hpr)
                                    ?? userRepository.GetUserByHprIdTrimLeadingZeros(prescriber.Hpr);
                    if (userByHpr != null)
                    {
                        prescriberFromPrescriber = new Forskriver
                        {
                            BrukerNavn = userByHpr.UserName,
                            FullNavn = userByHpr.FullName,
                            Hpr = userByHpr.HprId
                        };

                    }
                    else
                    {
                        prescriberFromPrescriber = new Forskriver
                        {
                            // no stored user in EPJ
                            FullNavn = prescriber.Name,
                            Hpr = prescriber.Hpr
                        };
                    }
                }
            }

            // Read up front because the early-return test below also excludes imported
            // prescriptions.
            var prescriptionType = prescription.PrescriptionType.V;
            // A signed M1-converted clone with a responsible doctor returns at once, for any type
            // but imported. If the doctor id matches no user, the method returns null and no other
            // rule is tried.
            if (prescription.M1ConvertedClone?.Signature != null)
            {
                if (prescription.PrescriptionProperties.ResponsibleDoctorId.HasValue && prescriptionType != CodingSystems.PrescriptionType.ImportedPrescription.V)
                {
                    var responsibleDoctor = userRepository.GetUserByUserId(prescription.PrescriptionProperties.ResponsibleDoctorId.Value);
                    if (responsibleDoctor != null)
                        prescriberOnPrescription = new Forskriver { BrukerNavn = responsibleDoctor.UserName, FullNavn = responsibleDoctor.FullName, Hpr = responsibleDoctor.HprId };
                    return prescriberOnPrescription;
                }
            }
            // For printout and fax, a non-blank RequestedBy wins over any stored user and is
            // paired with the prescription's HPR.
            if (prescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription.V 
                || prescriptionType == CodingSystems.PrescriptionType.FaxPrescription.V)
            {
                if (!string.IsNullOrWhiteSpace(prescription.RequestedBy))
                {
                    prescriberOnPrescription = new Forskriver
                    {
                        FullNavn = prescription.RequestedBy, Hpr = prescription.PrescriberHpr()
                    };
                }
                else if (prescriberFromPrescriber != null)
                {
                    // Without RequestedBy, the candidate from the Prescriber is used, or null if
                    // there is none.
                    prescriberOnPrescription = prescriberFromPrescriber;
                }
            }
            else
            {
                // Every other type, electronic and imported included, resolves by the HPR on the
                // prescription first and falls back to the candidate.
                var prescriberNameOnPrescription = prescription.PrescriberName(false);
                var prescriberHpr = prescription.PrescriberHpr();
                if (!string.IsNullOrWhiteSpace(prescriberHpr))
                {
                    var userByHpr = userRepository.GetUserByHprId(prescriberHpr);
                    if (userByHpr != null)
                    {
                        prescriberOnPrescription = new Forskriver { BrukerNavn = userByHpr.UserName, FullNavn = userByHpr.FullName, Hpr = userByHpr.HprId };
                    }
                    else
                    {
                        prescriberOnPrescription = new Forskriver { FullNavn = prescriberNameOnPrescription, Hpr = prescriberHpr };
                    }
                }
                else if (prescriberFromPrescriber != null)
                {
                    prescriberOnPrescription = prescriberFromPrescriber;
                }
            }
            return prescriberOnPrescription;
        }
        
        /// <summary>
        /// The key joins name and HPR with a bar, so name "user1" and HPR "123" give "user1|123".
        /// On a miss, TryGetValue leaves prescriber null, which the checks below depend on.
        /// </summary>
        public Prescriber GetPrescriber(string nameOrUserName, string hpr, IDictionary<string, Prescriber> prescriberCache)
        {
            Prescriber prescriber;
            var cacheKey = $"{nameOrUserName}|{hpr}";
            if (prescriberCache.TryGetValue(cacheKey, out prescriber))
                return prescriber;
            
            // A blank name skips every lookup, even when an HPR is given, and returns an empty
            // Prescriber.
            if (!string.IsNullOrWhiteSpace(nameOrUserName))
            {
                // Falls back to the zero-trimmed HPR lookup when no user has that user name.
                var user = userRepository.GetUserByUserName(nameOrUserName) ?? userRepository.GetUserByHprIdTrimLeadingZeros(hpr);
                
                if (user != null)
                    prescriber = new Prescriber(user);
                else if (!string.IsNullOrWhiteSpace(hpr))
                    prescriber = new Prescriber(nameOrUserName, hpr);

                // Only found or constructed prescribers are cached. The empty result is not, so
                // the same key is looked up again on each call.
                if (prescriber != null) 
                    prescriberCache[cacheKey] = prescriber;
            }

            return prescriber ?? new Prescriber();
        }
    }
}
