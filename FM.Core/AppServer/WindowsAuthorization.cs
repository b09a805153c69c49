using FM.Common.Framework.Logging;

using FM.Core.Framework.Logging;
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.ServiceModel;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Main component for authorizing users when users for the application are authorized by a group in Windows Active Directory
    /// If user is a member of that group - It is allowed to use the application.
    /// </summary>
    public static class WindowsAuthorization
    {
        public static bool AuhtorizeUser( ILog log, OperationContext context, string groupName )
        {
            // Only the first identity is used. The property must hold a non-empty List<IIdentity>,
            // or this line or the next throws.
            var currentUser = (context.ServiceSecurityContext.AuthorizationContext.Properties["Identities"] as List<IIdentity>)?[0];
            log.Trace(new WindowsAuthenticationType(currentUser.AuthenticationType), false);

            // The identity must be a WindowsIdentity for the group lookup to work.
            if (IsUserInGroup(currentUser as WindowsIdentity, groupName))
            {
                return true;
            }

            return false;            
        }

        private static bool IsUserInGroup(WindowsIdentity currentUser, string groupName )
        {
            if (currentUser.Groups != null)
            {
                foreach (IdentityReference group in currentUser.Groups)
                {
                    // Group SIDs are translated to account names so they can be matched against
                    // groupName, ignoring case.
                    IdentityReference identityReference = group.Translate(typeof(NTAccount));

                    if ( groupName.Equals(identityReference.Value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            } 

            return false;
        }
    }
}
