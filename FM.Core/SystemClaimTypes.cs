/*
 * Provides shared string values for role and speciality claim types, each written as a category,
 * "::", then a name.
 */
namespace FM.Core
{
    public static class SystemClaimTypes
    {
        public static string Doctor = "Role::Doctor";
        public static string Assistant = "Role::Assistant";
        public static string ReadOnly = "Role::ReadOnly";
        public static string Admin = "Role::Admin";
        /// <summary>
        /// Uses the "Doctor" category rather than "Role".
        /// </summary>
        public static string Speciality = "Doctor::Speciality";
    }
}
