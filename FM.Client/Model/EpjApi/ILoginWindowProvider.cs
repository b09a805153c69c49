/*
 * Shows a login dialog and returns the credentials paired with the authenticated user's
 * information.
 */
using FM.Common.DataModel;
using FM.Common.Framework.Wcf;
using System;

namespace FM.Client.Model.EpjApi
{
    public interface ILoginWindowProvider
    {
        Tuple<IWcfServiceCredentials, AuthenticatedUserInformation> ShowLoginDialog();
    }
}
