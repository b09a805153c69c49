/*
 * Defines credentials with a user name and password that are set together and can be compared with
 * other credentials.
 */
using System;

namespace FM.Client.Framework.Wcf
{
    public interface IWcfServiceCredentials : IComparable<IWcfServiceCredentials>
    {
        string UserName { get; }
        string Password { get; }

        void SetCredentials(string userName, string password);
    }
}
