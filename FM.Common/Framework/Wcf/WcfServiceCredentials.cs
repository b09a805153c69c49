/*
 * Holds a user name and password for calling WCF services, plus a separate institution id, and
 * orders credential objects by user name then password.
 */
using System;

namespace FM.Common.Framework.Wcf
{
    public class WcfServiceCredentials : IWcfServiceCredentials, IComparable<IWcfServiceCredentials>
    {
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public Guid InstitutionId { get; private set; }

        public WcfServiceCredentials(string userName, string password)
        {
            SetCredentials(userName, password);
        }

        public void SetCredentials(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public void SetInstututionId(Guid institutionId)
        {
            InstitutionId = institutionId;
        }

        /// <summary>
        /// Ordinal comparison on user name decides first and password breaks ties; InstitutionId
        /// plays no part, so two credentials differing only in institution compare equal.
        /// </summary>
        public int CompareTo(IWcfServiceCredentials other)
        {
            var compare = String.CompareOrdinal(UserName, other.UserName);
            if (compare != 0)
            {
                return compare;
            }

            return String.CompareOrdinal(Password, other.Password);
        }
    }
}
