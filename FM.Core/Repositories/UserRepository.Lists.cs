namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The user lists: the administration screen's list of users, and the local users the address and health
    /// personnel register searches add to their hits.
    /// </summary>
    public partial class UserRepository
    {
        /// <summary>
        /// The users (only the enabled ones when asked) whose name, user name, HPR or HER id holds the search
        /// text; a blank text takes them all.
        /// </summary>
        public IEnumerable<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria)
        {
            var items = LoadUserListItems(onlyActiveUsers, null);
            if (string.IsNullOrWhiteSpace(searchCriteria))
            {
                return items;
            }

            var term = searchCriteria.Trim();
            return items.Where(item => Matches(item.FullName, term) || Matches(item.Username, term) || Matches(item.HprId, term) || Matches(item.HerId, term)).ToList();
        }

        /// <summary>
        /// Enabled local users with one of the roles (any role when none are given) that match the term: by HPR id
        /// or HER id when the search type says so, else by name or HPR id.
        /// </summary>
        public IList<UserListItem> SearchUsers(string searchTerm, RepositorySearchType searchType, List<string> roles = null)
        {
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                return new List<UserListItem>();
            }

            var term = searchTerm.Trim();
            Func<UserListItem, bool> match;
            switch (searchType)
            {
                case RepositorySearchType.SearchByHprId:
                    match = item => item.HprId != null && item.HprId == term.PadLeft(9, '0');
                    break;
                case RepositorySearchType.SearchByHerId:
                    match = item => item.HerId == term;
                    break;
                case RepositorySearchType.SearchByName:
                    match = item => Matches(item.FullName, term);
                    break;
                default:
                    match = item => Matches(item.FullName, term) || Matches(item.HprId, term);
                    break;
            }

            return LoadUserListItems(true, roles).Where(match).ToList();
        }

        /// <summary>
        /// The user as the practitioner who handled a warning; null when there is no such user.
        /// </summary>
        public FM.Common.DataModel.Warnings.Practitioner GetPractitionerByUserId(Guid? userId)
        {
            var user = userId.HasValue ? GetUserByUserId(userId.Value) : null;
            return user == null ? null : new FM.Common.DataModel.Warnings.Practitioner(user.GivenName, user.FamilyName, user.HprId, user.HerIdent?.Id);
        }

        private IList<UserListItem> LoadUserListItems(bool onlyActiveUsers, List<string> roles)
        {
            var db = dataContextProvider.GetNewDataContext();
            var users = db.UserEntities.Where(user => !onlyActiveUsers || user.IsEnabled);
            if (roles != null && roles.Any())
            {
                users = users.Where(user => user.UserRoleEntities.Any(role => roles.Contains(role.Role)));
            }

            return (from user in users
                    join document in db.DocumentEntities on user.HealthcareProfessionalDocumentId equals document.Id
                    select new { user, document })
                .ToList()
                .Select(x => CreateUserListItem(x.user, x.document))
                .OrderBy(item => item.FullName)
                .ToList();
        }

        private static bool Matches(string value, string term)
        {
            return value != null && value.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
