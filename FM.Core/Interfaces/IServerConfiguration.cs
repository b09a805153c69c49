/*
 * Declares the configuration the server runs on: web service endpoints and credentials, messaging
 * folders, feature and role permission flags, schedule times and thresholds, certificates and
 * HelseId settings. Every member but one is a get-only property. The exception is
 * UpdateLastTimeOperationSupplierWarningWasShowed, which pairs with
 * LastTimeOperationSupplierWarningWasShowed.
 */
namespace FM.Core
{
    using FM.Common.ClientServerApi.Admin;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;
    using System;

    /// <summary>
    /// The contract ServerConfiguration serves; its members are the ones ServerConfiguration offers.
    /// </summary>
    public interface IServerConfiguration
    {
        /// <summary>
        /// Fest has a primary and a secondary URL here, plus FestWebServiceUrl further down; which
        /// one is used is decided by whoever reads them.
        /// </summary>
        string FestWebServiceUrlPrimary { get; }
        string FestWebServiceUrlSecondary { get; }
        string FestDataVersion { get; }
        string AddressRegisterWebServiceUrl { get; }
        /// <summary>
        /// Address register credentials are plain strings, as are those of the HP registry and the
        /// organization hierarchy service.
        /// </summary>
        string AddressRegisterWebServiceUserName { get; }
        string AddressRegisterWebServicePwd { get; }
        string HpRegistryWebServiceUrl { get; }
        string HpRegistryWebServiceUserName { get; }
        string HpRegistryWebServicePwd { get; }
        /// <summary>
        /// Message folders are strings: one outgoing, one incoming, and four for HL7, namely
        /// incoming, pending, failure and success.
        /// </summary>
        string OutgoingMessagingFolder { get; }
        string IncomingMessagingFolder { get; }
        string Hl7IncomingMessagingFolder { get; }
        string Hl7PendingMessagingFolder { get; }
        string Hl7FailureMessagingFolder { get; }
        string Hl7SuccessMessagingFolder { get; }
        int RfCompressionThreshold { get; }
        bool ShowWholeLibOperationsInSamstemming { get; }
        bool ShowAdmissionInfoOnPatientBanner { get; }
        /// <summary>
        /// EpjApi web service settings include whether it runs, its name and later its namespace,
        /// its port, outside access, security, Windows authentication and its group, and an
        /// encryption certificate given as a string.
        /// </summary>
        bool RunEpjApiWebService { get; }
        string EpjApiWebServiceName { get; }
        bool EpjApiWebServiceOutsideAccessible { get; }
        bool EpjApiWebServiceIsSecure { get; }
        bool EpjApiWebServiceUseWindowsAuthentication { get; }
        string EpjApiWebServiceWindowsAuthenticationGroup { get; }
        string EpjApiWebServiceEncryptionCertificate { get; }
        int EpjApiWebServicePort { get; }
        bool RememberPrescriptionType { get; }
        bool FetchFullHierarchyForPrescriptionView { get; }
        bool DraftPrescriptionsRequireApproval { get; }
        bool WarnReimbursementCodeMismatch { get; }
        /// <summary>
        /// RfOrganizationalCertificate is the only member typed X509Certificate2; the other
        /// certificate lists hold CertificateData.
        /// </summary>
        X509Certificate2 RfOrganizationalCertificate { get; }
        string RfWebServiceUrl { get; }
        string RfDnsIdentity { get; }
        string RfHerId { get; }
        string RfOrganizationalId { get; }
        string RfOrganizationalName { get; }
        /// <summary>
        /// Operation supplier contact data; its flags are OperationSupplierIsManuallyRegistered and
        /// OperationSupplierShowReminderWhenMissing, with the time the warning was last shown.
        /// </summary>
        string OperationSupplierName { get; }
        string OperationSupplierContact { get; }
        string OperationSupplierPhone { get; }
        string OperationSupplierEmail { get; }
        bool OperationSupplierIsManuallyRegistered { get; }
        string HelfoHerId { get; }
        string HelfoOrganizationalId { get; }
        string HelfoOrganizationalName { get; }
        bool InStagingMode { get; }
        bool EReseptV25 { get; }
        /// <summary>
        /// Fest update scheduling gives the week days as a list and an optional period start, end
        /// and update time, each TimeSpan? where null means no value. There are also flags for a
        /// forced full update and an update at server start, the latter with its own optional
        /// threshold.
        /// </summary>
        IList<DayOfWeek> FestUpdateWeekDays { get; }
        TimeSpan? FestUpdatePeriodStartTime { get; }
        TimeSpan? FestUpdatePeriodEndTime { get; }
        TimeSpan? FestUpdateTime { get; }
        bool FestForceFullUpdate { get; }
        bool FestUpdateWhenServerStarts { get; }
        TimeSpan? FestUpdateServerStartThreshold { get; }
        int ReferenceNumberThreshold { get; }
        int ReferenceNumberBatchSize { get; }
        bool ForceReasonForStopPrescription { get; }
        bool EnableNhnProxySupport { get; }
        IList<CodedValue> InteractionDisplayRules { get; }
        /// <summary>
        /// The local organization's InstallationType comes alongside four bools: hospital, Plo,
        /// dentist and Fastlege.
        /// </summary>
        InstallationType LocalOrganizationInstallationType { get; }
        bool LocalOrganizationIsHospital { get; }
        bool LocalOrganizationIsPlo { get; }
        bool LocalOrganizationIsDentist { get; }
        bool LocalOrganizationIsFastlege { get; }
        bool IsPatientXxxIdRequired { get; }
        PrinterConfigurationMode PrinterConfigStorageMode { get; }
        bool IsCaveEditingEnabled { get; }
        bool SendNotificationsToDoctors { get; }
        /// <summary>
        /// User management service settings cover the port, security, Windows authentication and
        /// its group, and whether LesBruker returns the user password; RunUserManagementService,
        /// further down, says whether it runs at all.
        /// </summary>
        int UserManagementServicePort { get; }
        bool UserManagementWebServiceIsSecure { get; }
        bool UserManagementWebServiceUseWindowsAuthentication { get; }
        string UserManagementWebServiceWindowsAuthenticationGroup { get; }
        bool UserManagementWebServiceLesBrukerReturnsUserPassword { get; }
        bool LesVarerIBrukIncludesUnimportedItems { get; }
        string OrganizationHierarchyWebServicePassword { get; }
        bool RequireReasonForChange { get; }
        int ClientServerSendTimeout { get; }
        bool AllowExitWhileSending { get; }
        /// <summary>
        /// Three ints give the ATC level used for the double medication check, the cave check and
        /// application matching.
        /// </summary>
        int AtcLevelForDoubleMedicationCheck { get; }
        int AtcLevelForCaveCheck { get; }
        int AtcLevelForApplicationMatching { get; }
        bool LoadBalancingEnabled { get; }
        string CompressionAlgorithm { get; }
        bool ApplicationHasDbCreatorPermissions { get; }
        bool ApplicationHasNormalDbPermissions { get; }
        bool AutomaticDatabaseBackup { get; }
        int DatabaseBackupTime { get; }
        int DatabaseBackupTimeout { get; }
        string DatabaseBackupFolder { get; }
        IList<CertificateData> AllCertificates { get; }
        IList<CertificateData> AllCertificatesFiltered { get; }
        IList<CertificateData> AllCertificatesWithPrivateKey { get; }
        IList<CertificateData> AllCertificatesWithPrivateKeyFiltered { get; }
        bool RunUserManagementService { get; }
        int OrganizationHierarchyUpdateTime { get; }
        bool OrganizationHierarchyUpdateEnabled { get; }
        string OrganizationHierarchyWebServiceUrl { get; }
        string OrganizationHierarchyWebServiceUsername { get; }
        bool PatientPloEditingEnabled { get; }
        int OpenSamstemmingTimeout { get; }
        bool ClipboardClearingEnabled { get; }
        int? WarnOtherPrescriptionsThreshold { get; }
        bool ShowPreliminaryAdmissionScreen { get; }
        int AdmissionDischargeAlertTimeoutInDays { get; }
        string CurrentSystemVersion { get; }
        string WhatsNewTextUrl { get; }
        bool SybevelSamstemmingEnabled { get; }
        bool AssistantCanPrintResepter { get; }
        bool NurseCanPrintResepter { get; }
        bool ShowLastNameFirstInFullName { get; }
        bool ReadOnlyUsersCanSkrivCave { get; }
        bool CanTreatmentsBePaused { get; }
        bool AllowS15AKMode { get; }
        IList<CodedValue> StoredForms { get; }
        bool OverrideEpjOrganizationForPrescriptionView { get; }
        bool ShouldShowDatabaseMergeOption { get; }
        int DynamicReportTimeoutMinutes { get; }
        string EpjApiWebServiceNamespace { get; }
        /// <summary>
        /// Kj API endpoints are four strings, with a consent flag and an int month interval for a
        /// full Kj lookup.
        /// </summary>
        string KjFinnLegemiddelApiEndpoint { get; }
        string KjLegemiddelvarslingApiEndpoint { get; }
        string KjHelseindikatorApiEndpoint { get; }
        string KjApprovalEndpoint { get; }
        bool AllowKJLookupWithoutAskingForConsent { get; }
        int FullKjLookupMonthInterval { get; }
        /// <summary>
        /// Role permissions are one bool per role and action. Draft creation covers nurse, midwife,
        /// Helsesøster and assistant. Double signing covers the first three and, further down,
        /// assistant, and each of the first three also has a FromAssistants variant. Lib removal
        /// covers nurse, midwife and Helsesøster.
        /// </summary>
        bool CanNurseCreateDraft { get; }
        bool CanMidwifeCreateDraft { get; }
        bool CanHelsesøsterCreateDraft { get; }
        bool CanAssistantCreateDraft { get; }
        bool CanNurseDoubleSign { get; }
        bool CanNurseDoubleSignFromAssistants { get; }
        bool CanMidwifeDoubleSign { get; }
        bool CanMidwifeDoubleSignFromAssistants { get; }
        bool CanHelsesøsterDoubleSign { get; }
        bool CanHelsesøsterDoubleSignFromAssistants { get; }
        bool CanNurseRemoveLib { get; }
        bool CanMidwifeRemoveLib { get; }
        bool CanHelsesøsterRemoveLib { get; }
        /// <summary>
        /// RemoteTrustedCertificateList is the only member typed as a concrete List&lt;string&gt;
        /// rather than an IList.
        /// </summary>
        List<string> RemoteTrustedCertificateList { get; }
        bool CanAssistantDoubleSign { get; }
        string LegemiddelgjennomgangInfoLink { get; }
        bool AllowLocalEditOnImport { get; }
        bool FilterItemsNoLongerInRf { get; }
        /// <summary>
        /// HelseId settings are the base and Dcr API addresses, the identity provider, the redirect
        /// URL, four scopes, and three int lifetimes for the access token, refresh token and
        /// patient ticket.
        /// </summary>
        string HelseIdBaseAddress { get; }
        string HelseIdDcrApiAddress { get; }
        string HelseIdIdentityProvider { get; }
        string HelseIdRedirectUrl { get; }
        string HelseIdClientAuthenticationScope { get; }
        string HelseIdUserAuthenticationScope { get; }
        string HelseIdClientConfigurationScope { get; }
        string HelseIdDcrClientConfigurationScope { get; }
        int HelseIdAccessTokenLifetime { get; }
        int HelseIdRefreshTokenLifetime { get; }
        int HelseIdPatientTicketLifetime { get; }
        int PatientDischargeTimeout { get; }
        string PllAvailableTextUrl { get; }
        bool SystemPllRegistrationOffer { get; }
        bool OperationSupplierShowReminderWhenMissing { get; }
        string HelfoWebPortalUrl { get; }
        DateTime? LastTimeOperationSupplierWarningWasShowed { get; }
        /// <summary>
        /// Takes no arguments, so the new time is chosen by the implementation, not by the caller.
        /// </summary>
        void UpdateLastTimeOperationSupplierWarningWasShowed();
        bool ShowStructuredDosingTabByDefault { get; }
        bool IgnorePllCave { get; }
        string FestWebServiceUrl { get; }
        string LocalOrganizationHerId { get; }
        int M95TimeoutMinutes { get; }
        bool M96DeleteScheduledJobEnabled { get; }
        bool RfPersistPatientsConsent { get; }
        bool TruncateLogFiles { get; }
    }
}
