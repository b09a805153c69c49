using System.Linq;
using FM.Common.DataModel;

namespace FM.Common.Framework
{
    /// <summary>
    /// Answers which roles a user has. A role that needs the user to be signed in properly (isAuthenticated
    /// false) does not count; role names are shown as the user types of CodingSystems.UserType name them.
    /// </summary>
    public class CheckUserRoles : ICheckUserRoles
    {
        public bool IsAdmin(User user, bool isAuthenticated = true) => HasRole(user, User.Roles.Admin, isAuthenticated);

        public bool IsNurse(User user, bool isAuthenticated = true) => HasRole(user, User.Roles.Nurse, isAuthenticated);

        public bool IsDoctor(User user, bool isAuthenticated = true) => HasRole(user, User.Roles.Doctor, isAuthenticated);

        public bool IsAssistant(User user, bool isAuthenticated = true) => HasRole(user, User.Roles.Assistant, isAuthenticated);

        public bool IsDentist(User user, bool isAuthenticated = true) => HasRole(user, User.Roles.Dentist, isAuthenticated);

        /// <summary>The display name of the user's best role (see User.GetBestRole); empty when there is none.</summary>
        public string GetUserRoleDescription(User user)
        {
            return TranslateUserRole(user?.GetBestRole()) ?? string.Empty;
        }

        /// <summary>The display names of all the user's roles, separated by ", ".</summary>
        public string TranslateAllRoles(User user)
        {
            return user?.Role == null ? string.Empty : string.Join(", ", user.Role.Select(TranslateUserRole));
        }

        /// <summary>The display name of a role name ("Doctor" gives "Lege"); a name that is no role is returned as it is.</summary>
        public static string TranslateUserRole(string role)
        {
            switch (role)
            {
                case User.Roles.Admin: return CodingSystems.UserType.Admin.DN;
                case User.Roles.Doctor: return CodingSystems.UserType.Doctor.DN;
                case User.Roles.Assistant: return CodingSystems.UserType.Assistant.DN;
                case User.Roles.ReadOnly: return CodingSystems.UserType.ReadOnly.DN;
                case User.Roles.Nurse: return CodingSystems.UserType.Nurse.DN;
                case User.Roles.Dentist: return CodingSystems.UserType.Dentist.DN;
                case User.Roles.Midwife: return CodingSystems.UserType.Midwife.DN;
                case User.Roles.Helsesoster: return CodingSystems.UserType.Helsesoster.DN;
                default: return role;
            }
        }

        private static bool HasRole(User user, string role, bool isAuthenticated)
        {
            return isAuthenticated && user?.Role != null && user.Role.Contains(role);
        }
    }
}
