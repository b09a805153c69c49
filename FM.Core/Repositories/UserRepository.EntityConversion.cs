/*
 * Turns stored user rows and their child rows into the User object, derives role-based rights from
 * server configuration, builds lookup links for healthcare professionals, and keeps a
 * user-id-to-user-name cache with a one-hour expiry. Convert gathers a user's child collections
 * from navigation properties and loads the linked healthcare professional document. It then hands
 * everything to ConvertEntities, which decodes preference strings, applies medicine-search
 * defaults, resolves speciality names and privilege codes, and finally runs GetRolePrivilege on
 * the finished object. GetUserNameByUserId and LoadAllUserNamesIntoCache share the cache
 * dictionary and its lock; the second replaces the whole dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Inbox;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Core.Framework;
using FM.Core.Repositories.Impl;
using CV = FM.Common.DataModel.Stds.CV;

namespace FM.Core.Repositories
{
    public partial class UserRepository : IUserRepository, IEntityLinkBuilder<HealthcareProfessional>
    {
        /// <summary>
        /// Builds one User from rows already loaded by the caller, so it runs no query itself.
        /// userMedicineSearchPreferenceEntity and healthcareProfessional may be null; the
        /// collections must not be. Missing preference rows never throw; each one falls back to a
        /// default.
        /// </summary>
        private User ConvertEntities(UserEntity user, UserMedicineSearchPreferenceEntity userMedicineSearchPreferenceEntity,
                                     IEnumerable<UserDiscardedWarningEntity> userDiscardedWarningEntities,
                                     IEnumerable<UserPreferenceEntity> preferenceEntities,
                                     IEnumerable<UserRoleEntity> userRoleEntities,
                                     IEnumerable<UserSpecialityEntity> userSpecialityEntities,
                                     IEnumerable<UserCertificateEntity> userCertificateEntities,
                                     IEnumerable<UserPrivilegeEntity> userPrivilegeEntities,
                                     IEnumerable<UserReportPrivilegeEntity> reportPrivileges,
                                     HealthcareProfessional healthcareProfessional)
        {
            var discardedWarnings = userDiscardedWarningEntities.Select(item => item.WarningId);
            // Each preference is looked up by id with FirstOrDefault, so if a user has duplicate
            // rows for one id, only the first counts.
            var groupHistoryByYear = preferenceEntities.FirstOrDefault(x => x.PreferenceId == GroupHistoryByYear);
            var showDoubleMedicationPopups = preferenceEntities.FirstOrDefault(x => x.PreferenceId == ShowDoubleMedicationPopups);
            var singleLineVibDisplayModes = preferenceEntities.FirstOrDefault(x => x.PreferenceId == SingleLineVibDisplayMode);
            var defaultOrganization = preferenceEntities.FirstOrDefault(x => x.PreferenceId == DefaultOrganization);
            var pllEnabled = preferenceEntities.FirstOrDefault(x => x.PreferenceId == PllEnabled);
            var doNotShowPllNotificationAgain = preferenceEntities.FirstOrDefault(x => x.PreferenceId == DoNotShowPllNotificationAgain);

            Guid? defaultRegistryOrganization = null;
            // A default organization is kept only when the stored text parses as a Guid that is
            // not Guid.Empty; missing, empty, unparsable and Guid.Empty values all give null.
            if (!string.IsNullOrEmpty(defaultOrganization?.PreferenceValue) && Guid.TryParse(defaultOrganization.PreferenceValue, out var defaultOrganizationGuid))
            {
                defaultRegistryOrganization = defaultOrganizationGuid != Guid.Empty ? defaultOrganizationGuid : (Guid?)null;
            }

            // Roles are materialized before the preferences because ShouldInitializeJHSearch needs
            // them when no medicine-search row exists.
            var roles = userRoleEntities.Select(item => item.Role).ToList();

            // A boolean preference is true only when its value is exactly "1"; a missing row, "0"
            // or "true" all give false.
            var preferences = new Preferences
            {
                GroupHistoryByYear = groupHistoryByYear != null && groupHistoryByYear.PreferenceValue == "1",
                InteractionPopups = GetInteractionPopupsValue(preferenceEntities.FirstOrDefault(x => x.PreferenceId == ShowInteractionPopups)),
                ShowDoubleMedicationPopups = showDoubleMedicationPopups != null && showDoubleMedicationPopups.PreferenceValue == "1",
                SingleLineVibDisplayMode = singleLineVibDisplayModes != null && singleLineVibDisplayModes.PreferenceValue == "1",
                LastSearchRegistrySelection = GetLastSearchRegistrySelection(preferenceEntities.FirstOrDefault(x => x.PreferenceId == SearchRegistrySelection)),
                PllEnabled = pllEnabled != null && pllEnabled.PreferenceValue == "1",
                DoNotShowPllNotificationAgain = doNotShowPllNotificationAgain != null && doNotShowPllNotificationAgain.PreferenceValue == "1",
                DefaultOrganization = defaultRegistryOrganization,
                MedicineSearch = new MedicineSearch
                {
                    IsFirstSearch = userMedicineSearchPreferenceEntity == null,
                    SearchActiveIngredient = userMedicineSearchPreferenceEntity == null || userMedicineSearchPreferenceEntity.ActiveIngredient,
                    SearchFest = userMedicineSearchPreferenceEntity == null || userMedicineSearchPreferenceEntity.Fest,
                    SearchInternalList = userMedicineSearchPreferenceEntity == null || userMedicineSearchPreferenceEntity.InternalList,
                    SearchMedicine = userMedicineSearchPreferenceEntity == null || userMedicineSearchPreferenceEntity.Medicine,
                    SearchPackage = userMedicineSearchPreferenceEntity == null || userMedicineSearchPreferenceEntity.Package,
                    SearchPreparation = userMedicineSearchPreferenceEntity == null || userMedicineSearchPreferenceEntity.Preparation,
                    SimpleSearch = userMedicineSearchPreferenceEntity != null && userMedicineSearchPreferenceEntity.SimpleSearch,
                    SearchJHPrescribableOnly = (userMedicineSearchPreferenceEntity == null && checkUserPrivilege.ShouldInitializeJHSearch(roles)) ||
                                               (userMedicineSearchPreferenceEntity != null && userMedicineSearchPreferenceEntity.SearchJHPrescribableOnly)
                }
            };

            // The display name comes from allUserSpecialities when that map has a non-empty name
            // for the code; otherwise the code itself is used. For example, an unknown code "X1"
            // shows as "X1". The projection is deferred until ToList below.
            var specialities = userSpecialityEntities.Select(item => new UserSpeciality
            {
                Speciality = new CV { V = item.Speciality, 
                                      DN = allUserSpecialities.ContainsKey(item.Speciality) && !string.IsNullOrEmpty(allUserSpecialities[item.Speciality]) ?
                                      allUserSpecialities[item.Speciality] : item.Speciality,
                                      S = "2.16.578.1.12.4.1.1.7426" },
                IsAddedByUser = item.IsAddedByUser
            });


            // Both projections are deferred; thumbprints are materialized by ToList in the object
            // initializer. Privilege numbers are formatted with the invariant culture so they
            // compare as plain digit strings with the coded values' V.
            var smartCardThumbprints = userCertificateEntities.Select(item => item.Thumbprint);
            var privileges = userPrivilegeEntities.Select(item => item.Privilege.ToString(CultureInfo.InvariantCulture));

            // HasPassword exposes only whether a stored password exists, not its value. Enum.Parse
            // ignores case but throws when the stored PrescriptionPrivileges text names no member.
            // Privileges are filtered from CodingSystems.UserPrivileges.All, so unknown codes are
            // dropped, duplicates collapse and the order follows that list. A null
            // HasRightToPrescribeMedications counts as false.
            var userDto = new User
            {
                Enabled = user.IsEnabled,
                DiscardedSlvWarnings = discardedWarnings.ToList(),
                HealthcareProfessional = healthcareProfessional,
                Id = user.Id,
                InboxPreferences = null,
                EpjPassword = user.EpjPassword,
                HasPassword = user.Password != null,
                Preferences = preferences,
                Role = roles,
                Specialities = specialities.ToList(),
                UserName = user.UserName,
                UseIcpc = user.UseIcpc,
                AssociatedSmartCardThumbprints = smartCardThumbprints.ToList(),
                PrescriptionPrivileges = (PrescriptionPrivileges)Enum.Parse(typeof (PrescriptionPrivileges), user.PrescriptionPrivileges, true),
                Privileges = CodingSystems.UserPrivileges.All.Where(privilege => privileges.Contains(privilege.V)).Select(privilege => new CodedValue { V = privilege.V, DN = privilege.DN }).ToList(),
                ShowLastNameFirstInFullName = serverConfiguration.ShowLastNameFirstInFullName,
                HasRightToPrescribeMedications = user.HasRightToPrescribeMedications ?? false,
                PredefinedReportPrivileges = reportPrivileges.Select(x => x.PredefinedReportId).ToList(),
                IsSamstemmingHelpExpanded = user.IsSamstemmingHelpExpanded,
                SupplierWarningPostponement = user.SupplierWarningPostponement,
                
            };

            // Needs to be set after user object is initialized due to dependecy
            userDto.RolePrivileges = GetRolePrivilege(userDto);

            // RolePrivileges is filled in before this point because GetRolePrivilege reads the
            // finished user through GetBestRole.
            return userDto;
        }

        /// <summary>
        /// Picks one role through GetBestRole and copies the matching switches from
        /// serverConfiguration. The match is on exact, case-sensitive strings. Any unmatched role,
        /// or no role, lands in the default branch, where drafting and double signing are off.
        /// </summary>
        public RolePrivileges GetRolePrivilege(User user)
        {
            var rolePrivileges = new RolePrivileges();

            switch(user.GetBestRole())
            {
                // Assistants never double sign. CanDoubleSignFromAssistants and CanRemoveLib keep
                // whatever RolePrivileges starts with here, and likewise in the Dentist and
                // default branches.
                case "Assistant":
                    rolePrivileges.CanCreateDraft = serverConfiguration.CanAssistantCreateDraft;
                    rolePrivileges.CanDoubleSign = false;
                    break;
                case "Nurse":
                    rolePrivileges.CanCreateDraft = serverConfiguration.CanNurseCreateDraft;
                    rolePrivileges.CanDoubleSign = serverConfiguration.CanNurseDoubleSign;
                    rolePrivileges.CanDoubleSignFromAssistants = serverConfiguration.CanNurseDoubleSignFromAssistants;
                    rolePrivileges.CanRemoveLib = serverConfiguration.CanNurseRemoveLib;
                    break;
                // The case label is spelled without ø, while the configuration properties use it;
                // the string must match what GetBestRole returns.
                case "Helsesoster":
                    rolePrivileges.CanCreateDraft = serverConfiguration.CanHelsesøsterCreateDraft;
                    rolePrivileges.CanDoubleSign = serverConfiguration.CanHelsesøsterDoubleSign;
                    rolePrivileges.CanDoubleSignFromAssistants = serverConfiguration.CanHelsesøsterDoubleSignFromAssistants;
                    rolePrivileges.CanRemoveLib = serverConfiguration.CanHelsesøsterRemoveLib;
                    break;
                case "Midwife":
                    rolePrivileges.CanCreateDraft = serverConfiguration.CanMidwifeCreateDraft;
                    rolePrivileges.CanDoubleSign = serverConfiguration.CanMidwifeDoubleSign;
                    rolePrivileges.CanDoubleSignFromAssistants = serverConfiguration.CanMidwifeDoubleSignFromAssistants;
                    rolePrivileges.CanRemoveLib = serverConfiguration.CanMidwifeRemoveLib;
                    break;
                case "Dentist":
                    // Dentists may create drafts on every installation type except Hospital;
                    // nothing in configuration overrides this.
                    rolePrivileges.CanCreateDraft = serverConfiguration.LocalOrganizationInstallationType != InstallationType.Hospital;
                    rolePrivileges.CanDoubleSign = false;
                    break;
                default:
                    rolePrivileges.CanCreateDraft = false;
                    rolePrivileges.CanDoubleSign = false;
                    break;
            }

            return rolePrivileges;
        }

        /// <summary>
        /// Uses only the first medicine-search preference row. The healthcare professional document
        /// is fetched in a separate query and may be null when no document has that id.
        /// </summary>
        private User Convert(UserEntity user)
        {
            var userMedicineSearchPreferenceEntity = user.UserMedicineSearchPreferenceEntities.FirstOrDefault();

            return this.ConvertEntities(user, userMedicineSearchPreferenceEntity, user.UserDiscardedWarningEntities,
                                        user.UserPreferenceEntities, user.UserRoleEntities, user.UserSpecialityEntities,
                                        user.UserCertificateEntities, user.UserPrivilegeEntities, user.UserReportPrivilegeEntities,
                                        GetHealthcareProfessionalDocument(user.HealthcareProfessionalDocumentId));
        }

        /// <summary>
        /// The stored text is compared case-sensitively with the enum member names. A missing row
        /// gives Notifications, while a row with unrecognized text gives ShowNextTimeUnchecked, so
        /// the two cases are handled differently.
        /// </summary>
        private static InteractionPopups GetInteractionPopupsValue(UserPreferenceEntity showInteractionPopups)
        {
            if (showInteractionPopups != null)
            {
                if (showInteractionPopups.PreferenceValue == InteractionPopups.Notifications.ToString())
                {
                    return InteractionPopups.Notifications;
                }
                if (showInteractionPopups.PreferenceValue == InteractionPopups.AlwaysShow.ToString())
                {
                    return InteractionPopups.AlwaysShow;
                }
                if (showInteractionPopups.PreferenceValue == InteractionPopups.ShowNextTime.ToString())
                {
                    return InteractionPopups.ShowNextTime;
                }
                return InteractionPopups.ShowNextTimeUnchecked;
            }
            return InteractionPopups.Notifications;
        }

        /// <summary>
        /// Doctor is returned only for the exact text "Doctor"; every other case, including a
        /// missing row, gives Organization.
        /// </summary>
        private static LastSearchRegistrySelection GetLastSearchRegistrySelection(UserPreferenceEntity lastSearchRegistry)
        {
            if (lastSearchRegistry != null)
            {
                if (lastSearchRegistry.PreferenceValue == LastSearchRegistrySelection.Doctor.ToString())
                {
                    return LastSearchRegistrySelection.Doctor;
                }

                if (lastSearchRegistry.PreferenceValue == LastSearchRegistrySelection.Organization.ToString())
                {
                    return LastSearchRegistrySelection.Organization;
                }

                return LastSearchRegistrySelection.Organization;
            }
            return LastSearchRegistrySelection.Organization;
        }

        /// <summary>
        /// Reads the document on a fresh data context and deserializes its stored data as a
        /// HealthcareProfessional; returns null when no document has that id.
        /// </summary>
        private HealthcareProfessional GetHealthcareProfessionalDocument(Guid healthcareProfessionalDocumentId)
        {
            var healthcareProfessionalDocument = dataContextProvider.GetNewDataContext().DocumentEntities.FirstOrDefault(x => x.Id == healthcareProfessionalDocumentId);
            return healthcareProfessionalDocument?.GetTypedObjectData<HealthcareProfessional>();
        }

        /// <summary>
        /// Produces one link per identifier, named by the prefix plus the identifier's type code,
        /// then adds links for each non-blank name part. Idents must not be null.
        /// </summary>
        public IEnumerable<EntityLink> GetObjectLinks(HealthcareProfessional obj)
        {
            var links = obj.Idents.Select(ident => new EntityLink(LinkNameIdentPrefix + ident.TypeId.V, ident.Id)).ToList();

            if (!string.IsNullOrWhiteSpace(obj.FamilyName))
            {
                links.Add(new EntityLink(LinkNameFamilyName, obj.FamilyName));
            }

            if (!string.IsNullOrWhiteSpace(obj.MiddleName))
            {
                links.Add(new EntityLink(LinkNameMiddleName, obj.MiddleName));
            }

            if (!string.IsNullOrWhiteSpace(obj.GivenName))
            {
                links.Add(new EntityLink(LinkNameGivenName, obj.GivenName));
            }

            // The HPR number gets an extra link with its leading zeros removed so lookups match
            // with or without padding; for example "000123456" gives "123456", and an id of only
            // zeros gives an empty value.
            var hpr = obj.Idents.FirstOrDefault(ident => ident.TypeId == CodingSystems.Identity.Hpr);
            if (hpr != null)
            {
                links.Add(new EntityLink(LinkNameHprIdTrimmed, hpr.Id.TrimStart('0')));
            }

            return links;
        }

        /// <summary>
        /// Filtering by enabled flag and role runs in the query; each match is then converted,
        /// which loads its healthcare professional document one by one. Sorting by FullName happens
        /// in memory on the converted users and takes effect only when the result is enumerated.
        /// </summary>
        public IEnumerable<User> GetUsersByRole(List<string> role)
        {
            return dataContextProvider.GetNewDataContext().UserEntities
                .Where(u => u.IsEnabled && u.UserRoleEntities.Any(r => role.Contains(r.Role))).Select(u => Convert(u)).ToList()
                .OrderBy(u => u.FullName);
        }

        public IList<Guid> GetAllUserIds()
        {
            // ToList materializes the ids before the using block disposes the context.
            using (var dataContext = dataContextProvider.GetNewDataContext())
            {
                return dataContext.UserEntities.Select(x => x.Id).ToList();
            }
        }

        public string GetUserNameByUserId(Guid userId)
        {
            // The upgradeable read lock lets the method check the cache and then take the write
            // lock without releasing it, so the check and the refresh happen as one step.
            userIdToUserNamesCacheLock.EnterUpgradeableReadLock();

            try
            {
                Tuple<string, DateTime> value;
                // An entry is refreshed when it is absent or its expiry time has passed. For
                // example, an entry stored at 10:00 expires at 11:00, and a call at 11:05 queries
                // the database again.
                if (!userIdToUserNamesCache.TryGetValue(userId, out value) || value.Item2 < clock.Now)
                {
                    userIdToUserNamesCacheLock.EnterWriteLock();

                    try
                    {
                        var userName = dataContextProvider.GetNewDataContext().UserEntities.Where(user => user.Id == userId).Select(user => user.UserName).FirstOrDefault();
                        // An unknown id gives a null name, which is cached for an hour like any
                        // other value.
                        value = new Tuple<string, DateTime>(userName, clock.Now.AddHours(1));
                        // The existing key is overwritten when an expired entry is refreshed; Add
                        // is used only for new ids, because Add would throw on a duplicate key.
                        if (userIdToUserNamesCache.ContainsKey(userId))
                        {
                            userIdToUserNamesCache[userId] = value;
                        }
                        else
                        {
                            userIdToUserNamesCache.Add(userId, value);
                        }
                    }
                    finally
                    {
                        userIdToUserNamesCacheLock.ExitWriteLock();
                    }
                }

                // Returns the cached or freshly loaded name; the read lock is released in the
                // finally below.
                return value.Item1;
            }
            finally
            {
                userIdToUserNamesCacheLock.ExitUpgradeableReadLock();
            }
        }

        /// <summary>
        /// Swaps in a fresh dictionary of every user under the write lock, so readers never see a
        /// partly built cache. All entries expire one hour after this call, and ids no longer in
        /// the database drop out.
        /// </summary>
        public void LoadAllUserNamesIntoCache()
        {
            userIdToUserNamesCacheLock.EnterWriteLock();

            try
            {
                userIdToUserNamesCache = dataContextProvider.GetNewDataContext().UserEntities.Select(user => new { user.Id, user.UserName })
                    .ToDictionary(user => user.Id, user => new Tuple<string, DateTime>(user.UserName, clock.Now.AddHours(1)));
            }
            finally
            {
                userIdToUserNamesCacheLock.ExitWriteLock();
            }
        }
    }
}
