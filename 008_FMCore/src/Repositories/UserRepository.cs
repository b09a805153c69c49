namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using System.Management;
    using System.ServiceModel;
    using System.Threading;

    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core.Framework;
    using FM.Core.Repositories.Cache;
    using FM.Core.Repositories.Impl;

    using StructureMap;

    using IConnectEdifactService = EPrescription.IConnectEdifactService;

    /// <summary>
    /// The user repository.
    /// </summary>
    public partial class UserRepository : IUserRepository, IEntityLinkBuilder<HealthcareProfessional>
    {
        #region Constants and Fields

        /// <summary>
        /// The group history by year.
        /// </summary>
        private const string GroupHistoryByYear = "GroupReseptHistoryByYear";

        /// <summary>
        /// The show interaction popups.
        /// </summary>
        private const string ShowInteractionPopups = "ShowInteractionPopups";

        /// <summary>
        /// Preference key for the duplicate-medication popup setting.
        /// </summary>
        private const string ShowDoubleMedicationPopups = "ShowDoubleMedicationPopups";

        /// <summary>
        /// The SingleLineVibDisplayMode
        /// </summary>
        private const string SingleLineVibDisplayMode = "SingleLineVibDisplayMode";

        /// <summary>
        /// The default organization.
        /// </summary>
        private const string DefaultOrganization = "DefaultOrganization";

        /// <summary>
        /// The stored key differs from the constant's name. The string is what saved settings are
        /// matched on, so changing it loses existing values.
        /// </summary>
        private const string SearchRegistrySelection = "LastSearchRegistrySelection";

        /// <summary>
        /// The PLL enabled.
        /// </summary>
        private const string PllEnabled = "PllEnabled";
        /// <summary>
        /// Preference key for hiding the PLL notification.
        /// </summary>
        private const string DoNotShowPllNotificationAgain = "DoNotShowPllNotificationAgain";

        /// <summary>
        /// The preferences true
        /// </summary>
        private const string PreferencesTrue = "1";

        /// <summary>
        /// The preferences false
        /// </summary>
        private const string PreferencesFalse = "0";

        /// <summary>
        /// The link name ident prefix.
        /// </summary>
        private const string LinkNameIdentPrefix = "Id::";

        /// <summary>
        /// Gets the _ link name hpr id.
        /// </summary>
        /// <value>The _ link name hpr id.</value>
        private static readonly string LinkNameHprId;

        /// <summary>
        /// Has no initializer, so like LinkNameHprId it is assigned in the static constructor.
        /// </summary>
        private static readonly string LinkNameHerId;

        /// <summary>
        /// Gets the _ link name hpr id.
        /// </summary>
        /// <value>The _ link name hpr id.</value>
        private static readonly string LinkNameHprIdTrimmed;

        /// <summary>
        /// Link-name keys for the three name parts.
        /// </summary>
        private const string LinkNameFamilyName = "FamilyName";
        private const string LinkNameMiddleName = "MiddleName";
        private const string LinkNameGivenName = "GivenName";

        /// <summary>
        /// The all user specialities.
        /// </summary>
        private static readonly IDictionary<string, string> allUserSpecialities;

        /// <summary>
        /// The _user cache.
        /// </summary>
        private readonly IUserCache userCache;

        /// <summary>
        ///  The data context provider.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;

        /// <summary>
        /// The _server config.
        /// </summary>
        private readonly IServerConfiguration serverConfiguration;

        /// <summary>
        /// Readonly, so assigned only in the constructor.
        /// </summary>
        private readonly ICacheVersionRepository cacheVersionRepository;
        private readonly IClock clock;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IInstitutionRepository institutionRepository;
        /// <summary>
        /// Static and not readonly, so one map is shared by all instances and may be replaced as a
        /// whole; only touch it under userIdToUserNamesCacheLock.
        /// </summary>
        private static Dictionary<Guid, Tuple<string, DateTime>> userIdToUserNamesCache;
        /// <summary>
        /// Guards userIdToUserNamesCache. Dictionary is not safe for concurrent writes, so readers
        /// may share the lock but writers need it exclusively.
        /// </summary>
        private static readonly ReaderWriterLockSlim userIdToUserNamesCacheLock;

        #endregion

        /// <summary>
        /// Tuple takes at most seven items plus a rest slot that must itself be a Tuple, so the
        /// privileges and document are nested in a final inner Tuple. It is static readonly, so it
        /// is set once in the static constructor and shared by every instance.
        /// </summary>
        private static readonly Func<FmDataContext, string, Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>> GetUserByUserNamePrecompiledQuery;

        /// <summary>
        /// Unlike the other lookups, this one returns an IQueryable, so nothing runs until the
        /// caller enumerates it.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, IQueryable<Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>>> GetUserPrecompiledQuery;

        private static readonly Func<FmDataContext, string, string, Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>> GetUserByHprIdPrecompiledQuery;

        private static readonly Func<FmDataContext, string, string, bool> IsHprIdInLocalDbPrecompiledQuery;
    }
}
