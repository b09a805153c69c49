/*
 * Keeps a shared in-memory cache of user names by user id, filled under a write lock, with each
 * entry expiring one hour after it was loaded. It also builds UserListItem rows from a user entity
 * and its HealthcareProfessional document, and offers small queries and updates on user flags,
 * roles, the supplier warning postponement and the PllEnabled preference. Each database method
 * takes a fresh data context from dataContextProvider, so only that call's own SubmitChanges saves
 * its changes.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using System.Transactions;

    using Impl;

    using FM.Common;
    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core.Framework;

    using Newtonsoft.Json;

    public partial class UserRepository : IUserRepository, IEntityLinkBuilder<HealthcareProfessional>
    {
        /// <summary>
        /// Queries only ids that are missing from the cache or whose expiry has passed. The write
        /// lock covers checking, querying and storing, so other threads never see a half-filled
        /// cache. A null or empty list loads nothing, but the lock is still taken and released.
        /// </summary>
        public void LoadUserNamesIntoCache(List<Guid> userIds)
        {
            userIdToUserNamesCacheLock.EnterWriteLock();

            try
            {
                var userIdsToLoad = new List<Guid>();

                if (userIds != null && userIds.Any())
                {
                    userIds.ForEach(userId =>
                                    {
                                        // Item2 is the expiry time. For example, an entry loaded
                                        // at 10:00 expires at 11:00 and is queried again on any
                                        // call after that.
                                        if (!userIdToUserNamesCache.ContainsKey(userId)
                                            || userIdToUserNamesCache[userId].Item2
                                            < this.clock.Now)
                                        {
                                            userIdsToLoad.Add(userId);
                                        }
                                    });
                }

                // Ids with no matching user row are absent from the result, so they stay uncached
                // and are queried again on every call.
                if (userIdsToLoad.Any())
                {
                    var usersToLoad = from user in
                                          this.dataContextProvider.GetNewDataContext().UserEntities.Where(
                                              user => userIdsToLoad.Contains(user.Id))
                                      select new
                                             {
                                                 user.Id,
                                                 UserName = user.UserName,
                                             };

                    // ToDictionary is what runs the query. The new expiry is read from the clock
                    // once per returned user.
                    var usersToLoadDictionary = usersToLoad.ToDictionary(
                        user => user.Id,
                        user => new Tuple<string, DateTime>(
                                    user.UserName,
                                    this.clock.Now.AddHours(1)));

                    // Expired entries are overwritten in place, and ids not yet cached are added.
                    foreach (var userId in usersToLoadDictionary.Keys)
                    {
                        if (userIdToUserNamesCache.ContainsKey(userId))
                        {
                            userIdToUserNamesCache[userId] = usersToLoadDictionary[userId];
                        }
                        else
                        {
                            userIdToUserNamesCache.Add(userId, usersToLoadDictionary[userId]);
                        }
                    }
                }
            }
            finally
            {
                // Runs even when the query throws, so the lock is never left held.
                userIdToUserNamesCacheLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Counts every user row, enabled or not, with the count done in the database.
        /// </summary>
        public int GetUserCount()
        {
            var context = this.dataContextProvider.GetNewDataContext();

            var items = context.UserEntities;

            return items.Count();
        }

        /// <summary>
        /// For example, middle "Anne" and family "Berg" give "Anne Berg", a blank middle name gives
        /// "Berg", and both null give an empty string.
        /// </summary>
        private string GetLastName(string middleName, string familyName)
        {
            var spaceBetween = string.IsNullOrWhiteSpace(middleName) ? string.Empty : " ";

            return $"{middleName}{spaceBetween}{familyName}".Trim();
        }

        /// <summary>
        /// Speciality codes are shown by their text from allUserSpecialities when that text is
        /// present and non-empty, otherwise as the raw code. Specialities and roles are each joined
        /// with ", ". If the document yields no professional, the name parts become null or empty
        /// and the full name falls back to the user name.
        /// </summary>
        private UserListItem CreateUserListItem(UserEntity userEntity, DocumentEntity documentEntity)
        {
            var specialities
                = userEntity.UserSpecialityEntities
                                        .Select(item => allUserSpecialities.ContainsKey(item.Speciality)
                                                            && !string.IsNullOrEmpty(allUserSpecialities[item.Speciality])
                                                            ? allUserSpecialities[item.Speciality]
                                                            : item.Speciality)
                                        .ToList();

            var roles
                = userEntity.UserRoleEntities
                                    .Select(role => CheckUserRoles.TranslateUserRole(role.Role))
                                    .ToList();

            var healthCareProfessional = documentEntity.GetTypedObjectData<HealthcareProfessional>();

            return new UserListItem(
                userEntity.Id,
                GetUserFullName(healthCareProfessional, userEntity.UserName),
                healthCareProfessional?.GivenName,
                GetLastName(healthCareProfessional?.MiddleName, healthCareProfessional?.FamilyName),
                userEntity.IsEnabled,
                userEntity.UserName,
                GetUserId(healthCareProfessional, CodingSystems.Identity.Her),
                GetUserId(healthCareProfessional, CodingSystems.Identity.Hpr),
                specialities.Count > 0 ? string.Join(", ", specialities) : string.Empty,
                roles.Count > 0 ? string.Join(", ", roles) : string.Empty);
        }

        /// <summary>
        /// Returns the Id of the first ident of the given type whose Id is not blank. It returns
        /// null when hp or Idents is null or nothing matches.
        /// </summary>
        private static string GetUserId(
            HealthcareProfessional hp, CodedValue identityType)
        {
            return hp?.Idents?.FirstOrDefault(
                id => id.TypeId == identityType
                      && !string.IsNullOrWhiteSpace(id.Id))?.Id;
        }

        /// <summary>
        /// Whether the last name comes first depends on the server configuration. A blank result
        /// falls back to defaultName.
        /// </summary>
        private string GetUserFullName(
            HealthcareProfessional hp, string defaultName)
        {
            var fullName = hp?.FullName(this.serverConfiguration.ShowLastNameFirstInFullName);

            return !string.IsNullOrWhiteSpace(fullName)
                       ? fullName
                       : defaultName;
        }

        /// <summary>
        /// An unknown user id changes nothing and raises no error.
        /// </summary>
        public void UpdateIsSamstemmingHelpExpandedFlag(
            Guid userId, bool flagValue)
        {
            var context = this.dataContextProvider.GetNewDataContext();

            var userEntity = context.UserEntities.Where(user => user.Id == userId).FirstOrDefault();

            if (userEntity != null)
            {
                userEntity.IsSamstemmingHelpExpanded = flagValue;

                context.SubmitChanges();
            }
        }

        /// <summary>
        /// As with the flag above, an unknown user id is silently ignored.
        /// </summary>
        public void PostponeOperationSupplierWarning(
            Guid userId, DateTime postponement)
        {
            var context = this.dataContextProvider.GetNewDataContext();

            var userEntity = context.UserEntities.Where(user => user.Id == userId).FirstOrDefault();

            if (userEntity != null)
            {
                userEntity.SupplierWarningPostponement = postponement;

                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Delegates to a precompiled query, scoped by the LinkNameHprId link name.
        /// </summary>
        public bool HprIdIsLocal(string hprId)
        {
            return IsHprIdInLocalDbPrecompiledQuery(this.dataContextProvider.GetNewDataContext(), hprId, LinkNameHprId);
        }

        /// <summary>
        /// Only enabled users count, so a role held only by disabled users yields false.
        /// </summary>
        public bool UsersWithRoleExist(string role)
        {
            var context = this.dataContextProvider.GetNewDataContext();

            return context.UserEntities
                .SelectMany(user => user.UserRoleEntities, (user, userRole) => new { user, userRole })
                .Where(entry => entry.userRole.Role == role && entry.user.IsEnabled)
                .Select(entry => entry.user)
                .Any();
        }

        /// <summary>
        /// True when any user has a postponement strictly later than refDate. Users with no
        /// postponement are ignored.
        /// </summary>
        public bool OperationSupplierWarningWasPostponed(DateTime refDate)
        {
            var context = this.dataContextProvider.GetNewDataContext();

            return context.UserEntities.Where(user => user.SupplierWarningPostponement.HasValue
                                                      && user.SupplierWarningPostponement.Value > refDate)
                .Any();
        }

        /// <summary>
        /// Only the exact stored value "1" counts as enabled; a missing preference row gives false.
        /// </summary>
        public bool UserMaintainsPll(Guid userId)
        {
            var context = this.dataContextProvider.GetNewDataContext();

            return context
                .UserPreferenceEntities.Any(p => p.UserId == userId
                                                 && p.PreferenceId == PllEnabled
                                                 && p.PreferenceValue == "1");
        }

        /// <summary>
        /// Only doctors who already have a PllEnabled preference row are switched to "1"; no new
        /// preference rows are created. ToList loads the rows into this context so its change
        /// tracking picks up the new values, and SubmitChanges then saves them.
        /// </summary>
        public void UpdateAllDoctorsToPll()
        {
            var context = this.dataContextProvider.GetNewDataContext();

            context.UserRoleEntities
                .Join(context.UserPreferenceEntities, UserRole => UserRole.UserId, UserPreference => UserPreference.UserId, (UserRole, UserPreference) => new { UserRole, UserPreference })
                .Where(entry => entry.UserRole.Role == "Doctor" && entry.UserPreference.PreferenceId == PllEnabled)
                .Select(entry => entry.UserPreference)
                .ToList()
                .ForEach(x => x.PreferenceValue = "1");

            context.SubmitChanges();
        }
    }
}
