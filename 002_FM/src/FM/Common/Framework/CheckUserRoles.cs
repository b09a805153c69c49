using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Common.Framework
{
    /// <summary>
    /// Role checks on a user, and the role names (User.Role holds "Doctor", "Nurse", "Admin", ...)
    /// in the display form of the user type code list (CodingSystems.UserType: "Lege",
    /// "Sykepleier", ...). A user who is not authenticated has no role.
    /// </summary>
    public class CheckUserRoles : ICheckUserRoles
    {
        public bool IsAdmin(User user, bool isAuthenticated = true)
        {
            return HasRole(user, nameof(CodingSystems.UserType.Admin), isAuthenticated);
        }

        public bool IsNurse(User user, bool isAuthenticated = true)
        {
            return HasRole(user, nameof(CodingSystems.UserType.Nurse), isAuthenticated);
        }

        public bool IsDoctor(User user, bool isAuthenticated = true)
        {
            return HasRole(user, nameof(CodingSystems.UserType.Doctor), isAuthenticated);
        }

        public bool IsAssistant(User user, bool isAuthenticated = true)
        {
            return HasRole(user, nameof(CodingSystems.UserType.Assistant), isAuthenticated);
        }

        public bool IsDentist(User user, bool isAuthenticated = true)
        {
            return HasRole(user, nameof(CodingSystems.UserType.Dentist), isAuthenticated);
        }

        /// <summary>
        /// The user's best role (the one GetBestRole prefers) translated; an empty string when the
        /// user has none of the clinical roles.
        /// </summary>
        public string GetUserRoleDescription(User user)
        {
            var role = user?.GetBestRole();
            return role == null ? string.Empty : TranslateUserRole(role);
        }

        /// <summary>
        /// All the user's roles translated, separated by ", ".
        /// </summary>
        public string TranslateAllRoles(User user)
        {
            if (user?.Role == null)
            {
                return string.Empty;
            }

            return string.Join(", ", user.Role.Where(role => !string.IsNullOrWhiteSpace(role)).Select(TranslateUserRole));
        }

        /// <summary>
        /// "Doctor" gives "Lege", "Nurse" "Sykepleier", and so on (CodingSystems.UserType); a role
        /// the list does not know is returned as given, null as null.
        /// </summary>
        public static string TranslateUserRole(string role)
        {
            if (role == null)
            {
                return null;
            }

            CodedString userType;
            return RoleTypes.TryGetValue(role, out userType) ? userType.DN : role;
        }

        /// <summary>
        /// A role given as its user type code: its display name.
        /// </summary>
        public static string TranslateUserRole(CodedString role)
        {
            return role?.DN;
        }

        private static readonly Dictionary<string, CodedString> RoleTypes = new Dictionary<string, CodedString>
        {
            { nameof(CodingSystems.UserType.Admin), CodingSystems.UserType.Admin },
            { nameof(CodingSystems.UserType.Doctor), CodingSystems.UserType.Doctor },
            { nameof(CodingSystems.UserType.Assistant), CodingSystems.UserType.Assistant },
            { nameof(CodingSystems.UserType.ReadOnly), CodingSystems.UserType.ReadOnly },
            { nameof(CodingSystems.UserType.Nurse), CodingSystems.UserType.Nurse },
            { nameof(CodingSystems.UserType.Dentist), CodingSystems.UserType.Dentist },
            { nameof(CodingSystems.UserType.Midwife), CodingSystems.UserType.Midwife },
            { nameof(CodingSystems.UserType.Helsesoster), CodingSystems.UserType.Helsesoster }
        };

        private static bool HasRole(User user, string role, bool isAuthenticated)
        {
            return isAuthenticated && user?.Role != null && user.Role.Contains(role);
        }
    }
}
