using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;

namespace FM.WebReports.Framework.Authorization
{
    /// <summary>
    /// Asks the domain's Active Directory which groups a user is a member of.
    /// </summary>
    public class ActiveDirectoryLookup : IActiveDirectoryLookup
    {
        public bool UserIsMemberOfSomeGroup(string domain, string user, IEnumerable<string> adGroups)
        {
            return adGroups.Any(adGroup => UserIsMemberOfGroup(domain, user, adGroup));
        }

        /// <summary>
        /// An unknown user or group gives false.
        /// </summary>
        public bool UserIsMemberOfGroup(string domain, string user, string adGroup)
        {
            using (var context = new PrincipalContext(ContextType.Domain, domain))
            using (var userPrincipal = UserPrincipal.FindByIdentity(context, user))
            using (var groupPrincipal = GroupPrincipal.FindByIdentity(context, adGroup))
            {
                return userPrincipal != null && groupPrincipal != null && userPrincipal.IsMemberOf(groupPrincipal);
            }
        }

        /// <summary>
        /// The mapped groups the user is a member of.
        /// </summary>
        public IEnumerable<string> AllowedGroupsForUser(string domain, string user, IDictionary<string, string> herIdToGroupMapping)
        {
            return herIdToGroupMapping.Values.Where(adGroup => UserIsMemberOfGroup(domain, user, adGroup)).ToList();
        }
    }
}
