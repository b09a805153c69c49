/*
 * Grants access to the user management web service on an optional Windows group check alone. When
 * the configuration turns Windows authentication off, every call passes. When it is on, a call
 * passes only if WindowsAuthorization accepts the caller for the configured group. Both settings
 * are read again on each call.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

using FM.Common.Framework.Logging;

using JetBrains.Annotations;

namespace FM.Core.AppServer
{
  public class UserManagementWebServiceAuthorizationManager :
    ServiceAuthorizationManager
  {
    #region Fields and constructors

    private readonly IServerConfiguration serverConfiguration;
    private readonly ILog log;

    public UserManagementWebServiceAuthorizationManager(
      [NotNull] IServerConfiguration serverConfiguration,
      [NotNull] ILog log)
    {
      this.serverConfiguration = serverConfiguration;
      this.log = log;
    }

    #endregion

    #region Implementation of ServiceAuthorizationManager

    public override bool CheckAccess(OperationContext context,
      ref Message message)
    {
      return !this.serverConfiguration.UserManagementWebServiceUseWindowsAuthentication ||
        WindowsAuthorization.AuhtorizeUser(
          this.log,
          context,
          this.serverConfiguration.UserManagementWebServiceWindowsAuthenticationGroup);
    }

    #endregion
  }
}
