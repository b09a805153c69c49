/*
 * WCF authorization manager for non-admin services. Inside a RequestScope it first checks that the
 * current user may use non-admin services, then that they hold every privilege the invoked
 * operation requires, and last it refuses calls while the system is in staging mode. Reading the
 * request for the privilege lookup needs a buffered copy, so the ref message parameter is replaced
 * with a message rebuilt from that buffer before dispatch.
 */
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using FM.Common.Framework;
using FM.Core.Exceptions;

namespace FM.Core.Framework.Wcf
{
    public class NonAdminAuthorizationManager : ServiceAuthorizationManager
    {
        private readonly IServiceLocator serviceLocator;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public NonAdminAuthorizationManager(IServiceLocator serviceLocator, ICheckUserPrivilege checkUserPrivilege)
        {
            this.serviceLocator = serviceLocator;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        /// <summary>
        /// Returns false when the user lacks basic non-admin access. Throws
        /// SecurityAccessDeniedException for missing privileges or
        /// SystemUnavailableInStagingModeException in staging mode. Returns true otherwise.
        /// </summary>
        public override bool CheckAccess(OperationContext operationContext, ref Message message)
        {
            using (new RequestScope())
            {
                var operationContextHelper = this.serviceLocator.Get<IOperationContextHelper>();
                var userInformation = serviceLocator.Get<IUserInformation>();

                if (checkUserPrivilege.HasAccessToNonAdminService(userInformation.User, userInformation.IsUserAuthenticated))
                {
                    // Extract message from context. Context.Message is closed after
                    // the authorization code has executed, so we need to build a new
                    // message to use for the service invocation.
                    var messageBuffer = operationContextHelper.GetRequestMessageFromContext(operationContext);
                    // Assigning the ref parameter hands the rebuilt message back to WCF for
                    // dispatch.
                    message = operationContextHelper.CreateMessageFromMessageBuffer(messageBuffer);

                    // Get the privileges required for the method being invoked
                    var requiredPrivileges = operationContextHelper.GetRequiredPrivilegesForService(messageBuffer);

                    // Close the message buffer
                    if (messageBuffer != null)
                    {
                        messageBuffer.Close();
                    }

                    // When the required privileges are null or empty, the basic non-admin check
                    // alone grants access.
                    if (requiredPrivileges != null && requiredPrivileges.Any() &&
                        !checkUserPrivilege.HasRequiredAccessPrivileges(userInformation.User,
                            requiredPrivileges, userInformation.IsUserAuthenticated))
                    {
                        throw new SecurityAccessDeniedException("Current user does not have the required privilege to invoke the requested service.");
                    }
                    
                    // A null result from the locator counts as not staging; this check runs only
                    // after the privilege checks pass.
                    var systemInStagingMode = this.serviceLocator.Get<ISystemInStagingMode>();
                    if(systemInStagingMode != null && systemInStagingMode.Staging)
                    {
                        throw new SystemUnavailableInStagingModeException();
                    }
                }
                else
                {
                    // Returning false makes WCF reject the call with its own access-denied fault
                    // instead of a custom exception.
                    return false;
                }
            }

            return true;
        }
    }
}
