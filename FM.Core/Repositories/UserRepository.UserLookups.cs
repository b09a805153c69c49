/*
 * Looks up users by user name, id, identity links, certificate thumbprint, HPR id and role, and
 * builds User objects from database rows. Most single-user lookups check the shared user cache
 * first, query a new data context on a miss, convert the row tuple with ConvertEntities or
 * Convert, and store the result in the cache under the user's Id. The HPR id lookups, the identity
 * and role queries and the full-name lookup always go to the database and never fill the cache.
 * The constructor must run first, since it wires the cache and data context provider that every
 * lookup uses.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core.Framework;
    using FM.Core.Repositories.Cache;
    using FM.Core.Repositories.Impl;

    public partial class UserRepository : IUserRepository, IEntityLinkBuilder<HealthcareProfessional>
    {
        public UserRepository(
            IDataContextProvider dataContextProvider, 
            IServerConfiguration serverConfiguration, 
            IUserCache cache,
            ICacheVersionRepository cacheVersionRepository,
            IClock clock, 
            ICheckUserPrivilege checkUserPrivilege, 
            IInstitutionRepository institutionRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.serverConfiguration = serverConfiguration;
            this.cacheVersionRepository = cacheVersionRepository;
            this.clock = clock;
            this.checkUserPrivilege = checkUserPrivilege;
            this.institutionRepository = institutionRepository;
            // The injected cache is shared state for every lookup below; its ExpireSeconds is set
            // to 300, which is five minutes.
            userCache = cache;
            userCache.ExpireSeconds = 300;
        }

        public User GetUserByUserName(string userName)
        {
            // The cache is keyed by Id, not by name, so a name lookup scans the cached users.
            User user = userCache.Where(user1 => user1.UserName == userName).FirstOrDefault();

            if (user == null)
            {
                FmDataContext db = dataContextProvider.GetNewDataContext();

                var entities = GetUserByUserNamePrecompiledQuery(db, userName);

                if (entities != null)
                {
                    // The query returns a tuple of more than seven rows, so the eighth to tenth
                    // come from Rest; the last one is the healthcare professional document, which
                    // may be null and then passes null.
                    user = ConvertEntities(
                        entities.Item1, 
                        entities.Item2, 
                        entities.Item3, 
                        entities.Item4, 
                        entities.Item5,
                        entities.Item6, 
                        entities.Item7, 
                        entities.Rest.Item1, 
                        entities.Rest.Item2, 
                        entities.Rest.Item3?.GetTypedObjectData<HealthcareProfessional>());

                    // The cache key is the Id of the converted user, which keeps name lookups and
                    // id lookups on the same entries.
                    userCache[user.Id] = user;
                }
            }

            return user;
        }

        public User GetUserByUserId(Guid userId)
        {
            User user;

            // Only users that were found are cached, so an unknown id queries the database again
            // on every call.
            if (!userCache.TryGetValue(userId, out user))
            {
                FmDataContext db = dataContextProvider.GetNewDataContext();

                var entities = GetUserPrecompiledQuery(db, userId).FirstOrDefault();

                user = entities == null ? null : ConvertEntities(
                    entities.Item1,
                    entities.Item2,
                    entities.Item3,
                    entities.Item4,
                    entities.Item5,
                    entities.Item6,
                    entities.Item7,
                    entities.Rest.Item1,
                    entities.Rest.Item2,
                    entities.Rest.Item3?.GetTypedObjectData<HealthcareProfessional>());

                if (user != null)
                {
                    userCache[userId] = user;
                }
            }

            return user;
        }

        public IList<User> GetUsersByUserIds(IList<Guid> userIds)
        {
            // The result keeps the order and count of userIds, with null for any id that has no
            // user; each cache miss costs its own query.
            return userIds.Select(this.GetUserByUserId).ToList();
        }

        public IEnumerable<User> GetUsersByIdentities(IEnumerable<Ident> identities)
        {
            // The identities are copied to a list so the input is enumerated only once; an empty
            // input returns an empty list without opening a data context.
            var idents = identities.Select(id => id).ToList();

            if (idents.Any())
            {
                FmDataContext db = dataContextProvider.GetNewDataContext();
                IQueryable<DocumentLinkEntity> queryDocumentLinkEntities =
                    db.DocumentLinkEntities.Select(link => link);
                var links = new List<DocumentLinkEntity>();

                foreach (var id in idents)
                {
                    // AddRange runs one query per identity, matching the link name built from the
                    // prefix and type code and the link value equal to the identity's id.
                    links.AddRange(queryDocumentLinkEntities.Where(link =>
                        link.Name == LinkNameIdentPrefix + id.TypeId.V && link.Value == id.Id));
                }

                // This result is deferred, so it runs only when the caller enumerates it. Distinct
                // drops a user reached through more than one matching identity link.
                return
                    (from link in links
                     from user in db.UserEntities
                     where user.HealthcareProfessionalDocumentId == link.DocumentId
                     select user).Distinct().Select(Convert);
            }

            return new List<User>();
        }

        public User GetUserByCertificateThumbprint(string thumbprint)
        {
            // A user can hold several smart card thumbprints, so the cache scan checks each user's
            // whole set.
            User user = userCache.Where(user1 => user1.AssociatedSmartCardThumbprints.Contains(thumbprint)).FirstOrDefault();

            if (user == null)
            {
                Table<UserEntity> users = this.dataContextProvider.GetNewDataContext().UserEntities;
                // Users are paired with each of their certificates, so a user is found through any
                // one of them; Convert runs on the matched row as the final projection.
                user =
                    users.SelectMany(
                        user1 => user1.UserCertificateEntities, 
                        (user1, cert) => new { user = user1, cert })
                        .Where(@t => @t.cert.Thumbprint == thumbprint)
                        .Select(@t => Convert(@t.user))
                        .FirstOrDefault();

                if (user != null)
                {
                    userCache[user.Id] = user;
                }
            }

            return user;
        }

        public User GetUserByHprId(string userHprId)
        {
            FmDataContext db = this.dataContextProvider.GetNewDataContext();
            // The id is tried unchanged first. On a miss it is retried with leading zeros removed,
            // against the trimmed link name, so "00123" falls back to "123".
            var entities = GetUserByHprIdPrecompiledQuery(db, userHprId, LinkNameHprId);

            if (entities == null)
            {
                entities = GetUserByHprIdPrecompiledQuery(db, userHprId?.TrimStart('0'), LinkNameHprIdTrimmed);
            }

            return entities == null ? null : ConvertEntities(
                        entities.Item1,
                        entities.Item2,
                        entities.Item3,
                        entities.Item4,
                        entities.Item5,
                        entities.Item6,
                        entities.Item7,
                        entities.Rest.Item1,
                        entities.Rest.Item2,
                        entities.Rest.Item3?.GetTypedObjectData<HealthcareProfessional>());
        }

        /// <summary>
        /// Both the user name and the healthcare professional document are read in one query.
        /// GetUserFullName receives null when the user has no such document.
        /// </summary>
        public string GetFullNameByUserId(Guid userId)
        {
            var db = this.dataContextProvider.GetNewDataContext();
            var userQuery = db.UserEntities.Where(user => user.Id == userId);
            var userInfo = userQuery.Select(user => new { HealthcareProfessional = db.DocumentEntities.FirstOrDefault(x => x.Id == user.HealthcareProfessionalDocumentId), user.UserName }).FirstOrDefault();

            if (userInfo == null)
            {
                // An unknown id gives an empty string rather than null.
                return string.Empty;
            }

            return GetUserFullName(userInfo.HealthcareProfessional?.GetTypedObjectData<HealthcareProfessional>(), userInfo.UserName);
        }

        public User GetUserByHprIdTrimLeadingZeros(string userHprId)
        {
            // Null or blank input returns null before any database call.
            if (string.IsNullOrWhiteSpace(userHprId))
            {
                return null;
            }

            var db = this.dataContextProvider.GetNewDataContext();

            // Only the trimmed form is searched, so "000456" is looked up as "456" under the
            // trimmed link name.
            var entities = GetUserByHprIdPrecompiledQuery(db, userHprId.TrimStart('0'), LinkNameHprIdTrimmed);

            return entities == null ? null : ConvertEntities(
                        entities.Item1,
                        entities.Item2,
                        entities.Item3,
                        entities.Item4,
                        entities.Item5,
                        entities.Item6,
                        entities.Item7,
                        entities.Rest.Item1,
                        entities.Rest.Item2,
                        entities.Rest.Item3?.GetTypedObjectData<HealthcareProfessional>());
        }

        public IEnumerable<Guid> GetUserIdsByRole(List<string> role)
        {
            Table<UserEntity> users = this.dataContextProvider.GetNewDataContext().UserEntities;
            // Users are flattened into one row per role, so the role list acts as a set filter.
            // Distinct removes a user who holds two of the listed roles, and disabled users are
            // left out. ToList runs the query at once.
            return
                users.SelectMany(
                    user1 => user1.UserRoleEntities, 
                    (user1, userRole) => new { user = user1, userRole }).Where(
                        t => role.Contains(t.userRole.Role) && t.user.IsEnabled).Select(t => t.user.Id).Distinct().ToList();
        }

        public User GetSystemUser()
        {
            User user = userCache.Where(user1 => user1.Id == GetSystemUserId()).FirstOrDefault();

            if (user == null)
            {
                FmDataContext db = this.dataContextProvider.GetNewDataContext();
                // First throws if no row has the system user id, so this lookup expects that row
                // to exist.
                user = db.UserEntities.Where(userEntity => userEntity.Id == GetSystemUserId())
                    .Select(userEntity => Convert(userEntity)).First();

                if (user != null)
                {
                    userCache[user.Id] = user;
                }
            }

            return user;
        }

        /// <summary>
        /// The system user id is fixed and does not come from the database or from configuration.
        /// </summary>
        public Guid GetSystemUserId()
        {
            return Guid.Empty;
        }
    }
}
