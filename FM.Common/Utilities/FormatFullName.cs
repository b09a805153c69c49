/*
 * Builds display names and initials from separate name parts. In full names, null or blank middle
 * and last names are skipped. Initials take the first letter of each part; confirming initials
 * take the first letter of the first name plus up to two letters of the last name.
 */
namespace FM.Common.Utilities
{
    public static class FormatFullName
    {
        public static string GetFullName(string firstName, string middleName, string lastName, bool lastNameFirst)
        {
            string result;
            if (lastNameFirst)
            {
                // Only the middle name is checked for blanks; firstName is appended as given, and
                // a null first name becomes empty.
                result = firstName + (string.IsNullOrWhiteSpace(middleName)? "" : " " + middleName);
                // For first F, middle M and last L this gives "L, F M". Without a last name it
                // gives "F M", and without a first or middle name it gives just L.
                result = string.IsNullOrWhiteSpace(result)
                             ? lastName
                             : string.IsNullOrWhiteSpace(lastName) ? result : string.Format("{0}, {1}", lastName, result);
            }
            else
            {
                // Parts are joined by single spaces, so a null first name with only a last name L
                // gives " L", with a leading space.
                result = firstName;
                result += string.IsNullOrWhiteSpace(middleName)? "" : " " + middleName;
                result += string.IsNullOrWhiteSpace(lastName)? "" : " " + lastName;
            }
            return result;
        }

        public static string GetInitials(string firstName, string middleName, string lastName)
        {
            return string.Format("{0}{1}{2}", GetFirstLetter(firstName), GetFirstLetter(middleName), GetFirstLetter(lastName));
        }

        public static string GetConfirmingInitials(string firstName, string lastName)
        {
            return string.Format("{0}{1}", GetFirstLetter(firstName), GetFirstTwoLetter(lastName));
        }

        /// <summary>
        /// Returns an object because the result only feeds string.Format; a null or empty name
        /// gives an empty string.
        /// </summary>
        private static object GetFirstLetter(string name)
        {
            if (string.IsNullOrEmpty(name))
                return string.Empty;

            return name.Substring(0, 1);
        }

        /// <summary>
        /// A one-character name is returned whole; otherwise the first two characters are returned.
        /// </summary>
        private static object GetFirstTwoLetter(string name)
        {
            if (string.IsNullOrEmpty(name))
                return string.Empty;

            if (name.Length < 2)
                return name;

            return name.Substring(0, 2);
        }
    }
}
