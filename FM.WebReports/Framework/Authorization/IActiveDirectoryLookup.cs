/*
 * Active Directory checks for a user in a domain: membership of one group, of any of several
 * groups, or of which mapped groups.
 */
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;

namespace FM.WebReports.Framework.Authorization
{
    public interface IActiveDirectoryLookup
    {
        bool UserIsMemberOfSomeGroup(string domain, string user, IEnumerable<string> adGroups);
        bool UserIsMemberOfGroup(string domain, string user, string adGroup);
        IEnumerable<string> AllowedGroupsForUser(string domain, string user, IDictionary<string, string> herIdToGroupMapping);
    }
}
