/*
 * Exposes the current service credentials, set from a username and password, and sets the
 * institution by its Guid.
 */
using System;
using FM.Common.Framework.Wcf;
namespace FM.Client.Framework
{
    public interface IUserContext
    {
        IWcfServiceCredentials CurrentCredentials { get; }
        void SetCredentials(string username, string password);
        void SetInstitution(Guid institutionId);
    }
}
