/*
 * Credentials made of a user name, a password and an institution id. These are exposed read-only
 * and set through two methods, and they can be compared with other credentials.
 */
using System;

namespace FM.Common.Framework.Wcf
{
    public interface IWcfServiceCredentials : IComparable<IWcfServiceCredentials>
    {
        string UserName { get; }
        string Password { get; }
        Guid InstitutionId { get; }

        void SetCredentials(string userName, string password);
        void SetInstututionId(Guid institutionId);
    }
}
