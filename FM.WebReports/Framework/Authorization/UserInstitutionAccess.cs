using System.Collections.Generic;

namespace FM.WebReports.Framework.Authorization
{
    /// <summary>
    /// A user may see an institution when he is a member of the AD group that web.config maps the
    /// institution's HER id to.
    /// </summary>
    public class UserInstitutionAccess : IUserInstitutionAccess
    {
        readonly ILocalConfiguration localConfiguration;
        readonly IActiveDirectoryLookup activeDirectoryLookup;

        public UserInstitutionAccess(ILocalConfiguration localConfiguration, IActiveDirectoryLookup activeDirectoryLookup)
        {
            this.localConfiguration = localConfiguration;
            this.activeDirectoryLookup = activeDirectoryLookup;
        }

        /// <summary>
        /// An institution with no mapped group is open to nobody.
        /// </summary>
        public bool HasAccessToInstitution(string userName, string herId)
        {
            string adGroup;
            return herId != null
                   && localConfiguration.InstitutionHerIdToAdGroupMappings.TryGetValue(herId, out adGroup)
                   && activeDirectoryLookup.UserIsMemberOfGroup(localConfiguration.Domain, userName, adGroup);
        }

        public bool HasAccessToAnyInstitution(string userName)
        {
            return activeDirectoryLookup.UserIsMemberOfSomeGroup(localConfiguration.Domain, userName, localConfiguration.InstitutionHerIdToAdGroupMappings.Values);
        }
    }
}
