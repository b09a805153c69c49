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
        /// Link-name keys for the three name parts.
        /// </summary>
        private const string LinkNameFamilyName = "FamilyName";
        private const string LinkNameMiddleName = "MiddleName";
        private const string LinkNameGivenName = "GivenName";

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

        #endregion
    }
}
