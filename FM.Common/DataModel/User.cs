using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.Inbox;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel
{
    /// <summary>
    /// A user of the prescribing module as the server hands it to the client: sign-in name, roles,
    /// privileges, preferences and the health care professional the user acts as.
    /// </summary>
    [DataContract]
    public class User
    {
        /// <summary>The role names a user can have (the values of Role).</summary>
        public static class Roles
        {
            public const string Admin = "Admin";
            public const string Doctor = "Doctor";
            public const string Assistant = "Assistant";
            public const string ReadOnly = "ReadOnly";
            public const string Nurse = "Nurse";
            public const string Dentist = "Dentist";
            public const string Midwife = "Midwife";
            public const string Helsesoster = "Helsesoster";

            public static readonly IList<string> All = new[] { Admin, Doctor, Assistant, ReadOnly, Nurse, Dentist, Midwife, Helsesoster };

            /// <summary>The role with this name, or null when no role has it.</summary>
            public static string FromValue(string value)
            {
                return All.FirstOrDefault(role => role == value);
            }
        }

        /// <summary>Role names in the order GetBestRole prefers them.</summary>
        private static readonly string[] RolesByPreference = { Roles.Doctor, Roles.Dentist, Roles.Midwife, Roles.Helsesoster, Roles.Nurse, Roles.Assistant };

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string UserName { get; set; }

        /// <summary>Only set by the client when the password is to be changed; the server never sends it.</summary>
        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public bool HasPassword { get; set; }

        [DataMember]
        public string EpjPassword { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public HealthcareProfessional HealthcareProfessional { get; set; }

        /// <summary>Role names such as "Doctor", "Nurse", "Assistant", "Admin".</summary>
        [DataMember]
        public List<string> Role { get; set; }

        [DataMember]
        public List<UserSpeciality> Specialities { get; set; }

        [DataMember]
        public bool UseIcpc { get; set; }

        [DataMember]
        public List<string> AssociatedSmartCardThumbprints { get; set; }

        [DataMember]
        public PrescriptionPrivileges PrescriptionPrivileges { get; set; }

        [DataMember]
        public bool HasRightToPrescribeMedications { get; set; }

        [DataMember]
        public List<CodedValue> Privileges { get; set; }

        [DataMember]
        public List<Guid> PredefinedReportPrivileges { get; set; }

        [DataMember]
        public RolePrivileges RolePrivileges { get; set; }

        /// <summary>Ids of the SLV warnings the user has chosen not to see again.</summary>
        [DataMember]
        public List<string> DiscardedSlvWarnings { get; set; }

        [DataMember]
        public Preferences Preferences { get; set; }

        [DataMember]
        public InboxPreferences InboxPreferences { get; set; }

        [DataMember]
        public bool ShowLastNameFirstInFullName { get; set; }

        [DataMember]
        public bool IsSamstemmingHelpExpanded { get; set; }

        [DataMember]
        public DateTime? SupplierWarningPostponement { get; set; }

        public string GivenName => HealthcareProfessional?.GivenName;

        public string FamilyName => HealthcareProfessional?.FamilyName;

        /// <summary>The professional's full name, or the user name when the user acts as no professional.</summary>
        public string FullName => HealthcareProfessional != null ? HealthcareProfessional.FullName(ShowLastNameFirstInFullName) : UserName;

        public string HprId => HealthcareProfessional?.Hpr;

        public Ident HprIdent => HealthcareProfessional?.Idents.FirstOrDefault(i => i.TypeId == CodingSystems.Identity.Hpr);

        /// <summary>The user's HER id (the ident of type Her), or null.</summary>
        public Ident HerIdent => HealthcareProfessional?.Idents.FirstOrDefault(i => i.TypeId == CodingSystems.Identity.Her);

        public string LastName => FamilyName;

        /// <summary>The first letter of each name, e.g. "OJN" for Ola Johan Nordmann.</summary>
        public string Initials => Utilities.FormatFullName.GetInitials(GivenName, HealthcareProfessional?.MiddleName, FamilyName);

        /// <summary>The initials a user signs a confirmation with on printouts (the user's initials).</summary>
        public string ConfirmingInitials => Initials;

        /// <summary>The first of the user's specialities, or null when there is none.</summary>
        public CodedValue GetFirstSpeciality => Specialities?.FirstOrDefault()?.Speciality;

        /// <summary>
        /// The role that counts most for prescribing: Doctor, then Dentist, Midwife, Helsesoster, Nurse and
        /// Assistant. Null when the user has none of them.
        /// </summary>
        public string GetBestRole()
        {
            return Role == null ? null : RolesByPreference.FirstOrDefault(role => Role.Contains(role));
        }
    }

    /// <summary>The user's stored choices for popups, searches and views.</summary>
    [DataContract]
    public class Preferences
    {
        [DataMember]
        public bool GroupHistoryByYear { get; set; }

        [DataMember]
        public InteractionPopups InteractionPopups { get; set; }

        [DataMember]
        public bool ShowDoubleMedicationPopups { get; set; }

        [DataMember]
        public bool SingleLineVibDisplayMode { get; set; }

        [DataMember]
        public LastSearchRegistrySelection LastSearchRegistrySelection { get; set; }

        [DataMember]
        public bool PllEnabled { get; set; }

        [DataMember]
        public bool DoNotShowPllNotificationAgain { get; set; }

        [DataMember]
        public Guid? DefaultOrganization { get; set; }

        [DataMember]
        public MedicineSearch MedicineSearch { get; set; }
    }
}
