namespace FM.Common.Framework
{
    /// <summary>
    /// Holder of string keys for the ServerConfiguration table.
    /// </summary>
    public class ServerConfigurationKeys
    {
        /// <summary>
        /// Each value below is the exact key text stored in the ServerConfiguration table. Changing
        /// a value leaves existing rows unread even if the constant name stays the same. Because
        /// these are const, other assemblies keep the old text compiled in until they are rebuilt.
        /// </summary>
        public const string OpenSamstemmingTimeout = "OpenSamstemmingTimeout";
        public const string AllowExitWhileSending = "AllowExitWhileSending";
        public const string AnonymizationStatus = "AnonymizationStatus";
        public const string Status = "Status";

        /// <summary>
        /// InstallationType for the local organization.
        /// </summary>
        public const string OrganizationInstallationType = "LocalOrganization.InstallationType";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string RfId = "RF.Id";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string RfHerId = "RF.HerId";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string RfName = "RF.Name";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string RfCertificate = "RF.Certificate";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string RfWebServiceUrl = "RF.WebServiceUrl";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string RfDnsIdentity = "RF.DnsIdentity";

        /// <summary>
        /// The key text is "EResept.Version25", with no separator before the number.
        /// </summary>
        public const string EReseptV25 = "EResept.Version25";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string HelfoId = "Helfo.Id";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string HelfoHerId = "Helfo.HerId";

        /// <summary>
        /// DEPRICATED - do not use. Only used to migrate the registry databases.
        /// </summary>
        public const string HelfoName = "Helfo.Name";

        /// <summary>
        /// Primary and secondary Fest service URLs are stored as two separate keys, so each must be
        /// set on its own.
        /// </summary>
        public const string FestWebServiceUrlPrimary = "Fest.WebServiceUrlPrimary";
        public const string FestWebServiceUrlSecondary = "Fest.WebServiceUrlSecondary";
        public const string SystemFestDataVersion = "System.FestDataVersion";

        /// <summary>
        /// URL, user and password for the AR service are three separate keys that are read as one
        /// connection setting.
        /// </summary>
        public const string ArWebServiceUrl = "AR.WebServiceUrl";
        public const string ArWebServiceUser = "AR.WebServiceUser";
        public const string ArWebServicePwd = "AR.WebServicePwd";

        /// <summary>
        /// All FestUpdate keys share the "FestUpdate." prefix. FestForceFullUpdate carries that
        /// prefix in its value even though its constant name does not.
        /// </summary>
        public const string FestUpdateWeekDays = "FestUpdate.WeekDays";
        public const string FestUpdatePeriodStartTime = "FestUpdate.PeriodStartTime";
        public const string FestUpdatePeriodEndTime = "FestUpdate.PeriodEndTime";
        public const string FestUpdateTime = "FestUpdate.Time";
        public const string FestUpdateWhenServerStarts = "FestUpdate.WhenServerStarts";
        public const string FestUpdateServerStartThreshold = "FestUpdate.ServerStartThreshold";
        public const string FestForceFullUpdate = "FestUpdate.ForceFullUpdate";

        /// <summary>
        /// The outgoing, incoming and HL7 inbox folders each have their own key, and none of them
        /// falls back to another.
        /// </summary>
        public const string MessagingOutgoingFolder = "Messaging.OutgoingFolder";

        public const string MessagingIncomingFolder = "Messaging.IncomingFolder";

        public const string MessagingHl7InboxFolder = "Messaging.HL7InboxFolder";

        /// <summary>
        /// These two keys use the "RF." prefix like the deprecated RF.* keys above, but they are
        /// not marked deprecated. Do not remove them together with those keys.
        /// </summary>
        public const string ReferenceNumberThreshold = "RF.ReferenceNumberThreshold";
        public const string ReferenceNumberBatchSize = "RF.ReferenceNumberBatchSize";

        public const string ForceReasonForStopPrescription = "ForceReasonForStopPrescription";

        public const string EnableNhnProxySupport = "EnableNhnProxySupport";

        /// <summary>
        /// Valid values: Ingen, KunAlvorlig, MeldAlle
        /// </summary>
        public const string InteractionDisplayRules = "InteractionDisplayRules";

        /// <summary>
        /// Each check reads its own ATC level key, so setting one level has no effect on the other
        /// two checks.
        /// </summary>
        public const string AtcLevelForDoubleMedicationCheck = "AtcLevelForDoubleMedicationCheck";

        public const string AtcLevelForCaveCheck = "AtcLevelForCaveCheck";

        public const string AtcLevelForApplicationMatching = "AtcLevelForApplicationMatching";

        /// <summary>
        /// valid values: ForKlient och ForServer.
        /// Default is ForServer.
        /// </summary>
        public const string PrinterConfigStorageMode = "PrinterConfigStorageMode";

        public const string CaveEditingEnabled = "CaveEditingEnabled";

        public const string SendNotificationsToDoctors = "SendNotificationsToDoctors";

        public const string LesVarerIBrukIncludesUnimportedItems = "LesVarerIBrukIncludesUnimportedItems";

        public const string RequireReasonForChange = "RequireReasonForChange";

        /// <summary>
        /// Default is 6 minutes.
        /// </summary>
        public const string ClientServerSendTimeout = "ClientServerSendTimeout";

        public const string LoadBalancingEnabled = "LoadBalancingEnabled";

        /// <summary>
        /// By the server: Do a full reindex and storage of eResept medication data once.
        /// By the client: Do a full reindex and storage of eResept medication data once when the client starts.
        /// </summary>
        public const string SystemForceMedicationSearchReIndex = "System.ForceMedicationSearchReIndex";

        /// <summary>
        /// Like SystemForceMedicationSearchReIndex, these are System.Force* keys. Keep the
        /// "System." prefix in their values.
        /// </summary>
        public const string SystemForceKortdoseReIndex = "System.ForceKortdoseReIndex";
        public const string SystemForceFixKortdosePackages = "System.ForceFixKortdosePackages";

        public const string SystemIgnorePllCave = "System.IgnorePllCave";

        public const string SystemForceProductTreeReIndex = "System.ForceProductTreeReIndex";

        public const string SystemForceInteractionDataRebuild = "System.ForceInteractionDataRebuild";

        /// <summary>
        /// The value lives under "System." even though the name suggests a general setting.
        /// </summary>
        public const string SystemCompressionAlgorithm = "System.CompressionAlgorithm";

        /// <summary>
        /// The constant names of the backup keys drop "System", but every stored value starts with
        /// "System.".
        /// </summary>
        public const string SystemAutomaticBackup = "System.AutomaticBackup";
        public const string DatabaseBackupTime = "System.DatabaseBackupTime";
        public const string DatabaseBackupFolder = "System.DatabaseBackupFolder";
        public const string DatabaseBackupTimeout = "System.DatabaseBackupTimeout";

        /// <summary>
        /// Both values carry the "System." prefix, which their constant names omit.
        /// </summary>
        public const string DraftPrescriptionsRequireApproval = "System.DraftPrescriptionsRequireApproval";
        public const string WarnReimbursementCodeMismatch = "System.WarnReimbursementCodeMismatch";

        public const string PatientPloEditingEnabled = "PatientPloEditingEnabled";

        /// <summary>
        /// The stored key is "ClipboardClearing", without "Enabled". Search for that text when
        /// tracing rows in the table.
        /// </summary>
        public const string ClipboardClearingEnabled = "ClipboardClearing";

        public const string WarnOtherPrescriptionsThreshold = "WarnOtherPrescriptionsThreshold";

        public const string ShowPreliminaryAdmissionScreen = "System.ShowPreliminaryAdmissionScreen";

        public const string AdmissionDischargeAlertTimeoutInDays = "System.AdmissionDischargeAlertTimeoutInDays";

        /// <summary>
        /// All OperationSupplier keys share the "OperationSupplier." prefix. Contact, phone and
        /// email are stored as separate keys.
        /// </summary>
        public const string OperationSupplierName = "OperationSupplier.Name";
        public const string OperationSupplierContact = "OperationSupplier.Contact";
        public const string OperationSupplierPhone = "OperationSupplier.Phone";
        public const string OperationSupplierEmail = "OperationSupplier.Email";
        public const string OperationSupplierIsManuallyRegistered = "OperationSupplier.IsManuallyRegistered";
        public const string OperationSupplierShowReminderWhenMissing = "OperationSupplier.ShowReminderWhenMissing";
        public const string OperationSupplierLastTimeWarningWasShowed = "OperationSupplier.LastTimeWarningWasShowed";

        /// <summary>
        /// The stored key is "System.CurrentVersion", which differs from the constant name.
        /// </summary>
        public const string CurrentSystemVersion = "System.CurrentVersion";

        public const string SendWhatsNewText = "System.SendWhatsNewText";

        public const string WhatsNewTextUrl = "System.WhatsNewTextUrl";

        public const string SybevelSamstemmingEnabled = "SybevelSamstemmingEnabled";

        public const string AssistantCanPrintResepter = "AssistantCanPrintResepter";

        public const string ReadOnlyUsersCanSkrivCave = "ReadOnlyUsersCanSkrivCave";

        /// <summary>
        /// Controls how patient names are formatted and sent to adapters.
        /// True — PatientName is sent as plain text: "Familienavn, fornavn".
        /// False — PatientName is sent as a Xml-encoded string: "Fornavn Etternavn".
        /// </summary>
        public const string ShowLastNameFirstInFullName = "ShowLastNameFirstInFullName";

        public const string CanTreatmentBePaused = "CanTreatmentBePaused";

        /// <summary>
        /// A database upgrade (via migration script) of the schema is considered breaking if the server is upgraded
        /// but created data in the database of the new schema version cannot be read by a Server of an older version anymore.
        /// Server checks this value on startup and panics and aborts the start if it is not compatible with the current binary version.
        /// </summary>
        public const string DatabaseSchemaVersion = "System.DatabaseSchemaVersion";

        /// <summary>
        /// Although the name starts with Rf, the value lives under "System.", so a search for "RF."
        /// keys will not find it.
        /// </summary>
        public const string RfCompressionThreshold = "System.RfCompressionThreshold";

        /// <summary>
        /// The unit, minutes, is part of the key name itself.
        /// </summary>
        public const string DynamicReportTimeoutMinutes = "DynamicReportTimeoutMinutes";

        public const string SystemPllAvailableTextUrl = "System.PllAvailableTextUrl";
        public const string SystemPllRegistrationOffer = "System.PllRegistrationOffer";

        public const string ShowStructuredDosingTabByDefault = "ShowStructuredDosingTabByDefault";

        public const string NurseCanPrintResepter = "NurseCanPrintResepter";

        public const string OverrideEpjOrganizationForPrescriptionView = "OverrideEpjOrganizationForPrescriptionView";
        /// <summary>
        /// The value is "FetchFullHierarchyForPrescriptionView", without the second "For" that
        /// appears in the constant name.
        /// </summary>
        public const string FetchFullHierarchyForPrescriptionForView = "FetchFullHierarchyForPrescriptionView";

        public const string ShowWholeLibOperationsInSamstemming = "ShowWholeLibOperationsInSamstemming";

        public const string ShowAdmissionInfoOnPatientBanner = "ShowAdmissionInfoOnPatientBanner";

        /// <summary>
        /// Update time and enabled flag use the "OrganizationHierarchyUpdate." prefix. The web
        /// service keys use "OrganizationHierarchy.Web.Service.", split with dots, unlike
        /// "WebServiceUrl" in other groups.
        /// </summary>
        public const string OrganizationHierarchyUpdateTime = "OrganizationHierarchyUpdate.UpdateTime";
        public const string OrganizationHierarchyUpdateEnabled = "OrganizationHierarchyUpdate.Enabled";
        public const string OrganizationHierarchyWebServiceUrl = "OrganizationHierarchy.Web.Service.Url";
        public const string OrganizationHierarchyWebServiceUsername = "OrganizationHierarchy.Web.Service.Username";
        public const string OrganizationHierarchyWebServicePassword = "OrganizationHierarchy.Web.Service.Password";

        /// <summary>
        /// valid values: Null and Web.
        /// </summary>
        public const string OrganizationHierarchyServiceType = "OrganizationHierarchy.ServiceType";

        /// <summary>
        /// The user management service has its own run flag and port key, separate from the EPJ API
        /// service keys below.
        /// </summary>
        public const string RunUserManagementService = "RunUserManagementService";
        public const string UserManagementServicePort = "UserManagementServicePort";

        public const string UserManagementWebServiceIsSecure = "UserManagementWebServiceIsSecure";

        public const string UserManagementWebServiceUseWindowsAuthentication = "UserManagementWebServiceUseWindowsAuthentication";

        public const string UserManagementWebServiceWindowsAuthenticationGroup = "UserManagementWebServiceWindowsAuthenticationGroup";

        public const string UserManagementWebServiceLesBrukerReturnsUserPassword = "UserManagementWebServiceLesBrukerReturnsUserPassword";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatLegemiddelMerkevare = "System.ForceFestRecordLinkRebuildKatLegemiddelMerkevare";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatLegemiddelpakning = "System.ForceFestRecordLinkRebuildKatLegemiddelpakning";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatVirkestoff = "System.ForceFestRecordLinkRebuildKatVirkestoff";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatLegemiddelVirkestoff = "System.ForceFestRecordLinkRebuildKatLegemiddelVirkestoff";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatHandelsvare = "System.ForceFestRecordLinkRebuildKatHandelsvare";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatDiagnose = "System.ForceFestRecordLinkRebuildKatDiagnose";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatRefusjon = "System.ForceFestRecordLinkRebuildKatRefusjon";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatVilkar = "System.ForceFestRecordLinkRebuildKatVilkar";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatVarselSlv = "System.ForceFestRecordLinkRebuildKatVarselSlv";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatKodeverk = "System.ForceFestRecordLinkRebuildKatKodeverk";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatLegemiddeldose = "System.ForceFestRecordLinkRebuildKatLegemiddeldose";

        /// <summary>
        /// Set to1 before deploying a new FEST file to FEST last updated date is reset.        
        /// </summary>
        public const string SystemForceFestRecordRebuildKatByttegruppe = "System.ForceFestRecordLinkRebuildKatByttegruppe";

        /// <summary>
        /// Both keys carry the "System." prefix and keep "AK" in upper case in their values.
        /// </summary>
        public const string SystemS15AKModeEnabled = "System.S15AKModeEnabled";

        public const string SystemAKAtcVirkestoff = "System.AKAtcVirkestoff";

        public const string RememberPrescriptionType = "RememberPrescriptionType";

        /// <summary>
        /// The stored key is "System.MergeDatabaseVisible", which does not match the constant name.
        /// </summary>
        public const string SystemShouldShowDatabaseMergeOption = "System.MergeDatabaseVisible";

        public const string IsPatientXxxIdRequired = "System.IsPatientXxxIdRequired";

        /// <summary>
        /// The EPJ API service keys have no prefix. They parallel the user management keys: run
        /// flag, secure flag, port and Windows authentication group.
        /// </summary>
        public const string RunEpjApiWebService = "RunEpjApiWebService";
        public const string EpjApiWebServiceName = "EpjApiWebServiceName";

        public const string EpjApiWebServiceOutsideAccessible = "EpjApiWebServiceOutsideAccessible";

        public const string EpjApiWebServiceIsSecure = "EpjApiWebServiceIsSecure";
        public const string EpjApiWebServiceEncryptionCertificate = "EpjApiWebServiceEncryptionCertificate";
        public const string EpjApiWebServicePort = "EpjApiWebServicePort";
        public const string EpjApiWebServiceNamespace = "EpjApiWebServiceNamespace";

        public const string EpjApiWebServiceUseWindowsAuthentication = "EpjApiWebServiceUseWindowsAuthentication";

        public const string EpjApiWebServiceWindowsAuthenticationGroup = "EpjApiWebServiceWindowsAuthenticationGroup";

        /// <summary>
        /// FinnLegemiddelApiEndpoint in KunnskapsPortal for communication with FinnLegemiddel service
        /// </summary>
        public const string KjFinnLegemiddelApiEndpoint = "KJ.FinnLegemiddelApiEndpoint";

        /// <summary>
        /// LegemiddelvarslingApiEndpoint in KunnskapsPortal for communication with FinnLegemiddel service
        /// </summary>
        public const string KjLegemiddelvarslingApiEndpoint = "KJ.LegemiddelvarslingApiEndpoint";

        /// <summary>
        /// HelseindikatorlApiEndpoint in KunnskapsPortal for communication with FinnLegemiddel service
        /// </summary>
        public const string KjHelseindikatorApiEndpoint = "KJ.HelseindikatorApiEndpoint";

        /// <summary>
        /// Needed for HealthPortalApi.
        /// </summary>
        public const string KjApprovalEndpoint = "KJ.ApprovalEndpoint";
        
        /// <summary>
        /// Health personnel registry keys use the "HPR." prefix, while their constant names start
        /// with HpRegistry.
        /// </summary>
        public const string HpRegistryUrl = "HPR.WebServiceUrl";
        public const string HpRegistryUser = "HPR.WebServiceUser";
        public const string HpRegistryPwd = "HPR.WebServicePwd";

        public const string AllowKJLookupWithoutAskingForConsent = "AllowKJLookupWithoutAskingForConsent";

        /// <summary>
        /// In Months
        /// </summary>
        public const string FullKjLookupMonthInterval = "FullKjLookupMonthInterval";

        /// <summary>
        /// Can nurse create draft on lib/act.
        /// </summary>
        public const string CanNurseCreateDraft = "Privilege.Nurse.Draft";
        /// <summary>
        /// Privilege keys follow the pattern "Privilege.&lt;role&gt;.&lt;action&gt;". Helsesøster
        /// contains "ø" in both the identifier and the stored text, so lookups must match it
        /// exactly.
        /// </summary>
        public const string CanMidwifeCreateDraft = "Privilege.Midwife.Draft";
        public const string CanHelsesøsterCreateDraft = "Privilege.Helsesøster.Draft";
        public const string CanAssistantCreateDraft = "Privilege.Assistant.Draft";
        /// <summary>
        /// Can nurse create draft aproval (doublesign) on lib/act.
        /// </summary>
        public const string CanNurseDoubleSign = "Privilege.Nurse.DoubleSign";
        /// <summary>
        /// DoubleSign keys exist for all four roles, following the same pattern as the Draft keys.
        /// </summary>
        public const string CanMidwifeDoubleSign = "Privilege.Midwife.DoubleSign";
        public const string CanHelsesøsterDoubleSign = "Privilege.Helsesøster.DoubleSign";
        public const string CanAssistantDoubleSign = "Privilege.Assistant.DoubleSign";

        /// <summary>
        /// This FromAssistant set has keys for Nurse, Midwife and Helsesøster only. There is no
        /// Assistant entry.
        /// </summary>
        public const string CanNurseDoubleSignFromAssistants = "Privilege.Nurse.DoubleSign.FromAssistant";
        public const string CanMidwifeDoubleSignFromAssistants = "Privilege.Midwife.DoubleSign.FromAssistant";
        public const string CanHelsesøsterDoubleSignFromAssistants = "Privilege.Helsesøster.DoubleSign.FromAssistant";
        /// <summary>
        /// Can nurse make changes on prescription that targets registered lib.
        /// If not, the functions that apply changes to prescriptions are not availabel.
        /// </summary>
        public const string CanNurseRemoveLib = "Privilege.Nurse.RemoveLib";
        /// <summary>
        /// RemoveLib keys follow the same per-role pattern, with Nurse documented above.
        /// </summary>
        public const string CanMidwifeRemoveLib = "Privilege.Midwife.RemoveLib";
        public const string CanHelsesøsterRemoveLib = "Privilege.Helsesøster.RemoveLib";
        public const string CanAssistantRemoveLib = "Privilege.Assistant.RemoveLib";

        public const string LegemiddelgjennomgangInfoLink = "LegemiddelgjennomgangInfoLink";

        public const string AllowLocalEditOnImport = "AllowLocalEditOnImport";

        public const string FilterItemsNoLongerInRf = "FilterItemsNoLongerInRf";

        /// <summary>
        /// e.g. https://helseidsbx.test.nhn.no
        /// </summary>
        public const string HelseIdBaseAddress = "HelseId.BaseAddress";

        /// <summary>
        /// e.g. https://helseidbackoffice.utv.dcr.nhn.no/v2
        /// </summary>
        public const string HelseIdDcrApiAddress = "HelseId.HelseIdDcrApiAddress";

        /// <summary>
        /// Only relevant for Rekvirering
        /// </summary>
        public const string HelseIdIdentityProvider = "HelseId.IdentityProvider";

        /// <summary>
        /// Only relevant for Rekvirering, where it's copied from the original HelseId redirect URL
        /// </summary>
        public const string HelseIdRedirectUrl = "HelseId.RedirectUrl";

        /// <summary>
        /// Scope to allow a client to request access tokens for itself
        /// </summary>
        public const string HelseIdClientAuthenticationScope = "HelseId.ClientAuthenticationScope";

        /// <summary>
        /// Scope to allow a client to act on behalf of a user, that it later uses to request access tokens.
        /// Possible scopes are:
        ///
        /// helseid://scopes/identity/pid - personnummer (krever https://scopes.helseid.no/protected/secureNationalIdentityNumber)
        /// openid
        /// helseid://scopes/identity/security_level - authentication level
        /// offline_access - Må spørre bruker om dette scopet for å gi access token til systemet
        /// </summary>
        public const string HelseIdUserAuthenticationScope = "HelseId.UserAuthenticationScope";

        /// <summary>
        /// Scope to allow maintaining the definition of this client in B2C for helsenorge
        /// </summary>
        public const string HelseIdClientConfigurationScope = "HelseId.HelseIdClientConfigurationScope";

        /// <summary>
        /// Scope to allow maintaining the definition of this client in B2C using DCR
        /// </summary>
        public const string HelseIdDcrClientConfigurationScope = "HelseId.HelseIdDcrClientConfigurationScope";

        /// <summary>
        /// These three lifetime values are separate keys. No unit is fixed by the key names.
        /// </summary>
        public const string HelseIdAccessTokenLifetime = "HelseId.AccessTokenLifetime";
        public const string HelseIdRefreshTokenLifetime = "HelseId.RefreshTokenLifetime";
        public const string HelseIdPatientTicketLifetime = "HelseId.PatientTicketLifetime";

        public const string PatientDischargeTimeout = "System.PatientDischargeTimeout";

        /// <summary>
        /// The stored key is "Helfo.WebPortal", without "Url".
        /// </summary>
        public const string HelfoWebPortalUrl = "Helfo.WebPortal";

        public const string MaxConcurrentSessions = "MaxConcurrentSessions";
    }
}
