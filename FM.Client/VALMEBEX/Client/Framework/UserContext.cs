/*
 * Holds one credentials object for the client, created empty at construction, and forwards user
 * name, password and institution changes to that same object instead of replacing it.
 */
using System;
using FM.Common.Framework.Wcf;
using FM.Client.Framework;
namespace VALMEBEX.Client.Framework
{
internal class UserContext : IEpjApiUserContext, IUserContext
{
    public IWcfServiceCredentials CurrentCredentials { get; private set; }

    public UserContext()
    {
        // Starts with no user name or password set.
        CurrentCredentials = new WcfServiceCredentials(null, null);
    }

    public void SetCredentials(string username, string password)
    {
        this.CurrentCredentials.SetCredentials(username, password);
    }

    public void SetInstitution(Guid institutionId)
    {
        this.CurrentCredentials.SetInstututionId(institutionId);
    }
}
}
