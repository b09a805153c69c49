/*
 * Maps user records between the BrukerInfo exchange format and the local User entity, in both
 * directions. UpdateOrCreateUser first resolves the record's department resh to an organization id
 * through the hierarchy service. It then either builds a new User or overwrites an existing one in
 * place, and both paths share UpdateUser. CreateBrukerInfo goes the other way, turning a User back
 * into a BrukerInfo and translating roles and telecom entries between the two coding-system
 * models. Role mapping is not symmetric: GetRoles keeps Admin plus at most one other role, while
 * ConvertRoles maps every stored role string back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Organization;
using FM.Core.Repositories;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using CodingSystems = FM.Common.DataModel.CodingSystems;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24;
using CS = FM.Common.DataModel.Stds.CS;
using CV = FM.Common.DataModel.Stds.CV;
using URL = FM.Common.DataModel.Stds.URL;
using TeleCom = FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom;
using Address = FM.Common.DataModel.MsgHead.V2006_05_24.Address;
using Ident = FM.Common.DataModel.MsgHead.V2006_05_24.Ident;

namespace FM.Core.Businesslogic
{
    public class UserCreator : IUserCreator
    {
        /// <summary>
        /// Supplies the defaults for new users and decides whether the stored EPJ password is
        /// exported in CreateBrukerInfo.
        /// </summary>
        private readonly IServerConfiguration serverConfiguration;
        /// <summary>
        /// Translates between resh ids and organization ids, in both directions.
        /// </summary>
        private readonly IOrganizationHierarchyService organizationHierarchy;
		/// <summary>
		/// Used only when creating a user, to grant report privileges.
		/// </summary>
		private readonly IPredefinedReportRepository predefinedReportRepository;
		public UserCreator(IServerConfiguration serverConfiguration, IOrganizationHierarchyService organizationHierarchy, IPredefinedReportRepository predefinedReportRepository)
        {
            this.serverConfiguration = serverConfiguration;
            this.organizationHierarchy = organizationHierarchy;
			this.predefinedReportRepository = predefinedReportRepository;
		}

        /// <summary>
        /// The returned flag is true only when a new User was built, because user was null; an
        /// existing user is updated in place and returned with false. If the resh is missing or
        /// unknown, brukerAvdelingId stays null, and the user's DefaultOrganization is left as it
        /// was.
        /// </summary>
        public Tuple<User, bool> UpdateOrCreateUser(User user, BrukerInfo brukerInfo)
        {
            Guid? brukerAvdelingId = null;
            if (brukerInfo.AvdelingResh != null)
            {
                var brukerAvdeling = organizationHierarchy.GetHierarchyOrganizationbyResh(brukerInfo.AvdelingResh.ToString());
                if (brukerAvdeling != null)
                {
                    brukerAvdelingId = brukerAvdeling.Id;
                }
            }

            if (user == null)
            {
                return new Tuple<User, bool>(CreateNewUser(brukerInfo, serverConfiguration, brukerAvdelingId, predefinedReportRepository), true);
            }

            UpdateUser(user, brukerInfo, brukerAvdelingId);
            return new Tuple<User, bool>(user, false);
        }

        /// <summary>
        /// Builds the outgoing record from the user's HealthcareProfessional details. The password
        /// is sent only when the configuration flag allows it; otherwise an empty string is sent.
        /// Roles go through ConvertRoles, and the default organization is mapped back to its resh
        /// id.
        /// </summary>
        public BrukerInfo CreateBrukerInfo(User user)
        {
            var brukerInfo = new BrukerInfo
            {
                BrukerNavn = user.UserName,
                Status = user.Enabled ? (CS) UserStatus.Active : (CS)UserStatus.Inactive,
                Passord = serverConfiguration.UserManagementWebServiceLesBrukerReturnsUserPassword ? user.EpjPassword : "",
                Role = ConvertRoles(user.Role),
                Etternavn = user.HealthcareProfessional.FamilyName,
                Mellomnavn = user.HealthcareProfessional.MiddleName,
                Fornavn = user.HealthcareProfessional.GivenName,
                Fodseldato = user.HealthcareProfessional.DateOfBirth,
                Kjonn = (CS)user.HealthcareProfessional.Sex,
                Nasjonalitet = (CS)user.HealthcareProfessional.Nationality,
                AvdelingResh = user.Preferences?.DefaultOrganization != null ? organizationHierarchy.GetReshId(user.Preferences.DefaultOrganization) : null,
                Id = new List<FM.Common.DataModel.Felleskomponent.V1.Ident>()
            };

            foreach (var id in user.HealthcareProfessional.Idents)
            {
                brukerInfo.Id.Add(new FM.Common.DataModel.Felleskomponent.V1.Ident(id.Id, (CV)id.TypeId));
            }

            if (user.HealthcareProfessional.Address != null)
            {
                var address = user.HealthcareProfessional.Address;
                brukerInfo.Adresse = new FM.Common.DataModel.Felleskomponent.V1.Address
                {
                    City = address.City,
                    Country = (CS)address.Country,
                    PostalCode = address.PostalCode,
                    Postbox = address.Postbox,
                    StreetAdr = address.StreetAdr
                };
            }

            // GetValidTelecom returns null rather than an empty list, so Telekommunikasjon is set
            // only when at least one valid entry exists.
            var teleCom = GetValidTelecom(user.HealthcareProfessional.TeleCom);
            if (teleCom != null && teleCom.Any())
            {
                brukerInfo.Telekommunikasjon = new List<FM.Common.DataModel.Felleskomponent.V1.TeleCom>();
                foreach (var tC in teleCom)
                {
                    brukerInfo.Telekommunikasjon.Add(new FM.Common.DataModel.Felleskomponent.V1.TeleCom
                    {
                        TeleAddress = new URL { V = tC.TeleAddress.V },
                        TypeTelecom = (CS)CodingSystems.TeleCom.All.FirstOrDefault(c => c.V == tC.TypeTelecom.V)
                    });
                }

                if (teleCom is IEnumerable<FM.Common.DataModel.Felleskomponent.V1.TeleCom> tC2)
                {
                    brukerInfo.Telekommunikasjon = new List<FM.Common.DataModel.Felleskomponent.V1.TeleCom>(tC2);
                }
            }

            // Spesialitet stays unset when the user has no specialities, so no element is written
            // for it.
            if (user.Specialities != null && user.Specialities.Any())
            {
                brukerInfo.Spesialitet = new List<CV>();
                foreach (var brukerSpecialty in user.Specialities)
                {
                    brukerInfo.Spesialitet.Add((CV)brukerSpecialty.Speciality);
                }
            }

            return brukerInfo;
        }

        /// <summary>
        /// Return null if there are no valid telecom
        /// </summary>
        /// <param name="teleComs"></param>
        /// <returns></returns>
        private static IList<TeleCom> GetValidTelecom(IEnumerable<TeleCom> teleComs)
        {
            if (teleComs == null)
            {
                return null;
            }

            // Invalid entries are dropped. Each kept entry gets its type code replaced by the
            // matching coding-system entry, and its address is reused as it is.
            var validTelecom = teleComs
                .Where(x => x.IsValid())
                .Select(x => new TeleCom { TypeTelecom = (MsgHead.CS)CodingSystems.TeleCom.All.FirstOrDefault(c => c.V == x.TypeTelecom.V), TeleAddress = x.TeleAddress })
                .ToList();

            if (!validTelecom.Any())
            {
                return null;
            }

            return validTelecom;
        }

        /// <summary>
        /// Overwrites the user from the incoming record and is shared by both the create and the
        /// update paths. Status, user name, password, roles and specialities are always replaced.
        /// Most personal fields are copied only when they are non-null, so an omitted value keeps
        /// what the user already had.
        /// </summary>
        private static void UpdateUser(User user, BrukerInfo brukerInfo, Guid? brukerAvdelingId)
        {
            user.Enabled = brukerInfo.Status == UserStatus.Active;
            user.UserName = brukerInfo.BrukerNavn;
            user.EpjPassword = brukerInfo.Passord;
            user.Role = GetRoles(brukerInfo);

            // A HealthcareProfessional is created only when at least one personal field is
            // supplied; an existing one is reused and changed field by field.
            if (brukerInfo.Fornavn != null || brukerInfo.Etternavn != null || brukerInfo.Mellomnavn != null || brukerInfo.Fodseldato != null || brukerInfo.Kjonn != null || brukerInfo.Nasjonalitet != null || brukerInfo.Id != null || brukerInfo.Adresse != null || brukerInfo.Telekommunikasjon != null)
            {
                if (user.HealthcareProfessional == null)
                {
                    user.HealthcareProfessional = new HealthcareProfessional();
                }
            }

            var healthcareProfessional = user.HealthcareProfessional;
            if (brukerInfo.Fornavn != null)
            {
                healthcareProfessional.GivenName = brukerInfo.Fornavn;
            }
            if (brukerInfo.Etternavn != null)
            {
                healthcareProfessional.FamilyName = brukerInfo.Etternavn;
            }
            if (brukerInfo.Mellomnavn != null)
            {
                healthcareProfessional.MiddleName = brukerInfo.Mellomnavn;
            }
            if (brukerInfo.Fodseldato != null)
            {
                healthcareProfessional.DateOfBirth = brukerInfo.Fodseldato;
            }
            if (brukerInfo.Kjonn != null)
            {
                healthcareProfessional.Sex = (MsgHead.CS)brukerInfo.Kjonn;
            }
            if (brukerInfo.Nasjonalitet != null)
            {
                healthcareProfessional.Nationality = (MsgHead.CS)brukerInfo.Nasjonalitet;
            }

            if (brukerInfo.Role != null && brukerInfo.Role.Any())
            {
                // The professional type is the single highest-priority role picked by GetBestRole;
                // if no role matches, it is set to null.
                healthcareProfessional.TypeHealthcareProfessional = (MsgHead.CS)GetBestRole(brukerInfo.Role);
            }

            if (brukerInfo.Adresse != null)
            {
                // The address is replaced as a whole. Null text fields become empty strings.
                healthcareProfessional.Address = new Address
                {
                    City = brukerInfo.Adresse.City ?? string.Empty,
                    Country = (MsgHead.CS)brukerInfo.Adresse.Country,
                    County = (MsgHead.CS)brukerInfo.Adresse.County,
                    PostalCode = brukerInfo.Adresse.PostalCode ?? string.Empty,
                    Postbox = brukerInfo.Adresse.Postbox ?? string.Empty,
                    StreetAdr = brukerInfo.Adresse.StreetAdr ?? string.Empty,
                    Type = (MsgHead.CS)brukerInfo.Adresse.Type
                };
            }

            // Presence is checked on the raw XML element, not the typed list. A present
            // Spesialitet element replaces the specialities, skipping entries with a blank code,
            // and marks each as not added by the user. An absent element clears them to an empty
            // list.
            user.Specialities = ElementIsPresent(brukerInfo, "Spesialitet")
                            ? new List<UserSpeciality>(brukerInfo.Spesialitet.Where(item => !string.IsNullOrWhiteSpace(item.V)).Select(item => new UserSpeciality
                            {
                                Speciality = item,
                                IsAddedByUser = false
                            })) : new List<UserSpeciality>();

			if (user.Preferences == null)
			{
				// New preferences start with double-medication popups switched on.
				user.Preferences = new Preferences
				{
					ShowDoubleMedicationPopups = true
				};
			}

			// Set user preferences DefaultOrganization to the unit given in the user info
			if (brukerAvdelingId != null)
            {
                user.Preferences.DefaultOrganization = brukerAvdelingId;
            }

            // Unlike specialities, Id and Telekommunikasjon replace the stored lists only when the
            // element is present; an absent element keeps the existing values.
            if (ElementIsPresent(brukerInfo, "Id"))
            {
                healthcareProfessional.Idents = new List<Ident>();
                foreach (var ident in brukerInfo.Id)
                {
                    healthcareProfessional.Idents.Add(new Ident(ident.Id, (MsgHead.CV)ident.TypeId));
                }
            }

            if (ElementIsPresent(brukerInfo, "Telekommunikasjon"))
            {
                healthcareProfessional.TeleCom = new List<TeleCom>();

                // Only entries that pass IsValid are stored, each with its type resolved against
                // the TeleCom coding system by V code.
                foreach (var detail in brukerInfo.Telekommunikasjon.Where(detail => detail.IsValid()))
                {
                    healthcareProfessional.TeleCom.Add(new TeleCom
                    {
                        TypeTelecom = (MsgHead.CS)CodingSystems.TeleCom.All.FirstOrDefault(c => c.V == detail.TypeTelecom.V),
                        TeleAddress = new MsgHead.URL { V = detail.TeleAddress.V }
                    });
                }
            }
        }

        /// <summary>
        /// The priority order is Doctor, then Dentist, then Nurse or Helsesoster, then Midwife. For
        /// example, roles Nurse and Dentist yield Tannlege. It returns null when none of these
        /// roles is present.
        /// </summary>
        private static CS GetBestRole(IList<CS> brukerInfoRole)
        {
            if (brukerInfoRole.Any(r => r == UserType.Doctor))
            {
                return TypeHealthcareProfessional.Lege;
            }

            if (brukerInfoRole.Any(r => r == UserType.Dentist))
            {
                return TypeHealthcareProfessional.Tannlege;
            }

            if (brukerInfoRole.Any(r => (r == UserType.Helsesoster || r == UserType.Nurse)))
            {
                return TypeHealthcareProfessional.Sykepleier;
            }

            if (brukerInfoRole.Any(r => r == UserType.Midwife))
            {
                return TypeHealthcareProfessional.Jordmor;
            }

            return null;
        }

        /// <summary>
        /// Looks for a child element of that name in the record's own XML namespace. This tells an
        /// omitted element apart from one that was sent but deserialized to an empty value.
        /// </summary>
        private static bool ElementIsPresent(BrukerInfo brukerInfo, string elementName)
        {
            return brukerInfo.Untyped.Element(brukerInfo.Untyped.Name.Namespace + elementName) != null;
        }

        /// <summary>
        /// New users get a sequential id. ICPC is enabled unless the local organization is a
        /// hospital, prescription privileges start at None, and name order comes from
        /// configuration; the record is then applied through UpdateUser.
        /// </summary>
        private static User CreateNewUser(BrukerInfo brukerInfo, IServerConfiguration serverConfig, Guid? brukerAvdelingId, IPredefinedReportRepository predefinedReportRepository)
		{
            var newUser = new User
            {
                Id = SequentialGuid.NewGuid(),
                UseIcpc = !serverConfig.LocalOrganizationIsHospital,
                PrescriptionPrivileges = PrescriptionPrivileges.None,
                ShowLastNameFirstInFullName = serverConfig.ShowLastNameFirstInFullName
            };

            UpdateUser(newUser, brukerInfo, brukerAvdelingId);

			// In a fastlege setup, a new user holding the Doctor role is granted every report the
			// repository returns for these arguments.
			if (serverConfig.LocalOrganizationIsFastlege)
			{
				if (newUser.Role != null && newUser.Role.Any(x => x == "Doctor"))
				{
					var reports = predefinedReportRepository.GetAvailableReports(false, true);
					newUser.PredefinedReportPrivileges = reports.Select(x => x.ReportId).ToList();
				}
			}
            return newUser;
        }

        /// <summary>
        /// Roles are compared by their V code. Admin is added independently of the others, and then
        /// only the first of Read-only, Assistant, Nurse, Doctor, Dentist, Midwife and Helsesoster
        /// is kept. For example, Admin, Doctor and Nurse give ["Admin", "Nurse"], and no recognised
        /// code gives an empty list.
        /// </summary>
        private static List<string> GetRoles(BrukerInfo brukerInfo)
        {
            var roleDoctor = brukerInfo.Role.Any(r => r.V == UserType.Doctor.V);
            var roleAssistant = brukerInfo.Role.Any(r => r.V == UserType.Assistant.V);
            var roleAdmin = brukerInfo.Role.Any(r => r.V == UserType.Admin.V);
            var roleReadOnly = brukerInfo.Role.Any(r => r.V == UserType.ReadOnly.V);
            var roleNurse = brukerInfo.Role.Any(r => r.V == UserType.Nurse.V);
            var roleDentist = brukerInfo.Role.Any(r => r.V == UserType.Dentist.V);
            var roleMidwife = brukerInfo.Role.Any(r => r.V == UserType.Midwife.V);
            var roleHelsesoster = brukerInfo.Role.Any(r => r.V == UserType.Helsesoster.V);

            var result = new List<string>();

            if (roleAdmin)
            {
                result.Add("Admin");
            }

            if (roleReadOnly)
            {
                result.Add("Read-only");
            }
            else if (roleAssistant)
            {
                result.Add("Assistant");
            }
            else if (roleNurse)
            {
                result.Add("Nurse");
            }
            else if (roleDoctor)
            {
                result.Add("Doctor");
            }
            else if (roleDentist)
            {
                result.Add("Dentist");
            }
            else if (roleMidwife)
            {
                result.Add("Midwife");
            }
            else if (roleHelsesoster)
            {
                result.Add("Helsesoster");
            }

            return result;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed")]
        private IList<CS> ConvertRoles(IEnumerable<string> roles)
        {
            var convertedRoles = new List<CS>();
            foreach (var role in roles)
            {
                if (role == "Doctor")
                {
                    convertedRoles.Add(UserType.Doctor);
                }
                if (role == "Admin")
                {
                    convertedRoles.Add(UserType.Admin);
                }
                if (role == "Assistant")
                {
                    convertedRoles.Add(UserType.Assistant);
                }
                if (role == "Nurse")
                {
                    convertedRoles.Add(UserType.Nurse);
                }
                if (role == "Read-only")
                {
                    convertedRoles.Add(UserType.ReadOnly);
                }
                if (role == "Dentist")
                {
                    convertedRoles.Add(UserType.Dentist);
                }
                if (role == "Midwife")
                {
                    convertedRoles.Add(UserType.Midwife);
                }
                if (role == "Helsesoster")
                {
                    convertedRoles.Add(UserType.Helsesoster);
                }
            }

            return convertedRoles;
        }
    }
}
