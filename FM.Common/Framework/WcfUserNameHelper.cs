/*
 * Packs an institution id and a user name into one WCF user name string and splits it back apart,
 * using a double backslash as the separator.
 */
using System;

namespace FM.Common.Framework
{
    public static class WcfUserNameHelper
    {
        public static string FormatWcfUserName(string username, string institutionId)
        {
            // The verbatim format puts two literal backslashes between the parts. A null or empty
            // name is stored as _ANONYMOUS_.
            return String.Format(@"{0}\\{1}", institutionId,
                String.IsNullOrEmpty(username) ? "_ANONYMOUS_" : username);
        }

        public static string ExtractUserNameFromWcfUserString(string wcfUsername)
        {
            // Splitting into at most two parts keeps any later separators inside the user name. A
            // string with no separator gives null.
            string[] parts = wcfUsername.Split(new string[] { @"\\" }, 2, StringSplitOptions.None);
            if (parts.Length != 2)
                return null;
            return parts[1];
        }

        /// <summary>
        /// Will return Guid.Empty if it fails to find the institutionId in the string.
        /// </summary>
        /// <param name="wcfUsername"></param>
        /// <returns></returns>
        public static Guid ExtractInstitutionIdFromWcfUserString(string wcfUsername)
        {
            string[] parts = wcfUsername.Split(new string[] {@"\\"}, 2, StringSplitOptions.None);
            // With no separator or an unparsable first part, TryParse leaves Guid.Empty.
            string strGuid = parts.Length == 2 ? parts[0] : null;
            Guid institutionId = Guid.Empty;
            Guid.TryParse(strGuid, out institutionId);

            return institutionId;
        }

    }
}
