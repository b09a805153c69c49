/*
 * Exposes server settings as typed properties that are read from the configuration repository each
 * time they are accessed, so this class holds no copies and a changed value shows up on the next
 * read. String settings pass through unchanged. Integer settings fall back to fixed defaults when
 * the repository returns null. Enum settings are range-checked and fall back to a default member.
 * Certificate lists come from the local machine store through the certificate locator, stored
 * forms come from a separate repository, and the injected clock is used only by the single write
 * method.
 */
namespace FM.Core {

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;

    using FM.Common.ClientServerApi;
    using FM.Common.ClientServerApi.Admin;
    using FM.Common.DataModel;
    using static FM.Common.DataModel.CodingSystems;
    using FM.Common.Framework;
    using FM.Core.Repositories;

    public partial class ServerConfiguration : IServerConfiguration {

        /// <summary>
        /// Issuer-name prefixes for the filtered certificate lists; each one is tested with
        /// StartsWith against the upper-cased IssuedBy text of a certificate.
        /// </summary>
        private const string Buypass = "BUYPASS";

        private const string Commfides = "COMMFIDES";

        private const string CommfidesExtra = "CPN Enterprise";
        
        /// <summary>
        /// Source of nearly every setting below, either by string key through Get, GetBool,
        /// GetIntItem, GetTimeSpanItem and GetDateItem or through its own properties, and the only
        /// target of a write.
        /// </summary>
        private readonly IServerConfigurationRepository config;

        /// <summary>
        /// Used by RfOrganizationalCertificate and the four certificate-list properties.
        /// </summary>
        private readonly ICertificateLocator certLocator;

        /// <summary>
        /// Used only by StoredForms.
        /// </summary>
        private readonly IStoredFormsRepository formsRepository;

        /// <summary>
        /// Read only when the operation-supplier warning timestamp is saved.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// Stores the dependencies without checking them, so a null dependency surfaces only when a
        /// member that uses it is called.
        /// </summary>
        public ServerConfiguration(IServerConfigurationRepository config, ICertificateLocator certLocator, IStoredFormsRepository formsRepository, IClock clock) {

            this.config = config;
            this.certLocator = certLocator;
            this.formsRepository = formsRepository;
            this.clock = clock;
        }

        public string FestWebServiceUrlPrimary => config.Get("Fest.WebServiceUrlPrimary");

        public string FestWebServiceUrlSecondary => config.Get("Fest.WebServiceUrlSecondary");

        public string FestDataVersion => config.Get("System.FestDataVersion");

        public string AddressRegisterWebServiceUrl => config.Get("AR.WebServiceUrl");

        public string AddressRegisterWebServiceUserName => config.Get("AR.WebServiceUser");

        public string AddressRegisterWebServicePwd => config.Get("AR.WebServicePwd");

        public string HpRegistryWebServiceUrl => config.Get("HPR.WebServiceUrl");

        public string HpRegistryWebServiceUserName => config.Get("HPR.WebServiceUser");

        public string HpRegistryWebServicePwd => config.Get("HPR.WebServicePwd");

        public string OutgoingMessagingFolder => config.Get("Messaging.OutgoingFolder");

        public string IncomingMessagingFolder => config.Get("Messaging.IncomingFolder");

        public string Hl7IncomingMessagingFolder => config.Get("Messaging.HL7InboxFolder");

        /// <summary>
        /// Each HL7 folder is a fixed subfolder of the HL7 inbox setting, or null when that setting
        /// is null or empty, so callers must handle null. For example, inbox D:\hl7\in gives
        /// D:\hl7\in\Pending. Each read queries the repository twice, once for the check and once
        /// for Path.Combine.
        /// </summary>
        public string Hl7PendingMessagingFolder {
            get {
                return string.IsNullOrEmpty(Hl7IncomingMessagingFolder) ? null : Path.Combine(Hl7IncomingMessagingFolder, "Pending");
            }
        }

        public string Hl7FailureMessagingFolder {
            get {
                return string.IsNullOrEmpty(Hl7IncomingMessagingFolder) ? null : Path.Combine(Hl7IncomingMessagingFolder, "Failure");
            }
        }

        public string Hl7SuccessMessagingFolder {
            get {
                return string.IsNullOrEmpty(Hl7IncomingMessagingFolder) ? null : Path.Combine(Hl7IncomingMessagingFolder, "Success");
            }
        }

        /// <summary>
        /// Falls back to 1 when the repository returns null for the key.
        /// </summary>
        public int RfCompressionThreshold => config.GetIntItem("System.RfCompressionThreshold") ?? 1;

        public bool ShowWholeLibOperationsInSamstemming => config.GetBool("ShowWholeLibOperationsInSamstemming");

        public bool ShowAdmissionInfoOnPatientBanner => config.GetBool("ShowAdmissionInfoOnPatientBanner");

        public bool RunEpjApiWebService => config.GetBool("RunEpjApiWebService");

        public string EpjApiWebServiceName => config.Get("EpjApiWebServiceName");

        public bool EpjApiWebServiceOutsideAccessible => config.GetBool("EpjApiWebServiceOutsideAccessible");

        public bool EpjApiWebServiceIsSecure => config.GetBool("EpjApiWebServiceIsSecure");

        public bool EpjApiWebServiceUseWindowsAuthentication => config.GetBool("EpjApiWebServiceUseWindowsAuthentication");

        public string EpjApiWebServiceWindowsAuthenticationGroup => config.Get("EpjApiWebServiceWindowsAuthenticationGroup");

        public string EpjApiWebServiceEncryptionCertificate => config.Get("EpjApiWebServiceEncryptionCertificate");

        /// <summary>
        /// Falls back to port 10081 when no integer is returned.
        /// </summary>
        public int EpjApiWebServicePort => config.GetIntItem("EpjApiWebServicePort") ?? 10081;

        public bool RememberPrescriptionType => config.GetBool("RememberPrescriptionType");

        public bool FetchFullHierarchyForPrescriptionView => config.GetBool("FetchFullHierarchyForPrescriptionView");

        public bool DraftPrescriptionsRequireApproval => config.GetBool("System.DraftPrescriptionsRequireApproval");

        public bool WarnReimbursementCodeMismatch => config.GetBool("System.WarnReimbursementCodeMismatch");

        /// <summary>
        /// Looks up the certificate by the configured RF.Certificate value on every access, so each
        /// read triggers a new locator search.
        /// </summary>
        public X509Certificate2 RfOrganizationalCertificate => certLocator.FindCertificate(config.Get("RF.Certificate"), false);

        public string RfWebServiceUrl => config.Get("RF.WebServiceUrl");

        public string RfDnsIdentity => config.Get("RF.DnsIdentity");

        public string RfHerId => config.Get("RF.HerId");

        public string RfOrganizationalId => config.Get("RF.Id");

        public string RfOrganizationalName => config.Get("RF.Name");

        public string OperationSupplierName => config.Get("OperationSupplier.Name");

        public string OperationSupplierContact => config.Get("OperationSupplier.Contact");

        public string OperationSupplierPhone => config.Get("OperationSupplier.Phone");

        public string OperationSupplierEmail => config.Get("OperationSupplier.Email");

        public bool OperationSupplierIsManuallyRegistered => config.GetBool("OperationSupplier.IsManuallyRegistered");

        public string HelfoHerId => config.Get("Helfo.HerId");

        public string HelfoOrganizationalId => config.Get("Helfo.Id");

        public string HelfoOrganizationalName => config.Get("Helfo.Name");

        /// <summary>
        /// Exact, case-sensitive string equality with the Staging state's V value; any other value,
        /// including null, reads as not staging.
        /// </summary>
        public bool InStagingMode => config.Get("Status") == SystemState.Staging.V;

        /// <summary>
        /// Only the exact string "1" turns this on; values such as "true" or " 1" read as false.
        /// FestForceFullUpdate and FestUpdateWhenServerStarts follow the same rule.
        /// </summary>
        public bool EReseptV25 => "1" == config.Get("EResept.Version25");

        /// <summary>
        /// Parses a list of DayOfWeek numbers separated by semicolons or commas. Entries that do
        /// not parse, or that fall outside the defined range (0 for Sunday through 6 for Saturday),
        /// are skipped without error. For example, "1;3,x,7" gives Monday and Wednesday. Duplicates
        /// are kept, so "1,1" yields Monday twice. A null, empty or whitespace setting gives an
        /// empty list, never null.
        /// </summary>
        public IList<DayOfWeek> FestUpdateWeekDays {
            get {
                var weekDays = new List<DayOfWeek>();
                var value = config.Get("FestUpdate.WeekDays");
                if (!string.IsNullOrWhiteSpace(value)) {
                    var parts = value.Split(new[] { ';', ',' });
                    foreach (var part in parts) {
                        int dayOfWeek;
                        // int.TryParse accepts surrounding whitespace, so "1, 3" still gives
                        // Monday and Wednesday. IsDefined rejects numbers such as 7 or -1 before
                        // the cast.
                        if (int.TryParse(part, out dayOfWeek) && Enum.IsDefined(typeof(DayOfWeek), dayOfWeek)) {
                            weekDays.Add((DayOfWeek)dayOfWeek);
                        }
                    }
                }
                return weekDays;
            }
        }

        /// <summary>
        /// A null from GetTimeSpanItem is passed on unchanged; no default is supplied for any of
        /// the FestUpdate times.
        /// </summary>
        public TimeSpan? FestUpdatePeriodStartTime => config.GetTimeSpanItem("FestUpdate.PeriodStartTime");

        public TimeSpan? FestUpdatePeriodEndTime => config.GetTimeSpanItem("FestUpdate.PeriodEndTime");

        public TimeSpan? FestUpdateTime => config.GetTimeSpanItem("FestUpdate.Time");

        public bool FestForceFullUpdate => "1" == config.Get("FestUpdate.ForceFullUpdate");

        public bool FestUpdateWhenServerStarts => "1" == config.Get("FestUpdate.WhenServerStarts");

        public TimeSpan? FestUpdateServerStartThreshold => config.GetTimeSpanItem("FestUpdate.ServerStartThreshold");

        /// <summary>
        /// The RF reference-number settings default to a threshold of 25 and a batch size of 100.
        /// </summary>
        public int ReferenceNumberThreshold => config.GetIntItem("RF.ReferenceNumberThreshold") ?? 25;

        public int ReferenceNumberBatchSize => config.GetIntItem("RF.ReferenceNumberBatchSize") ?? 100;

        public bool ForceReasonForStopPrescription => config.GetBool("ForceReasonForStopPrescription");

        public bool EnableNhnProxySupport => config.GetBool("EnableNhnProxySupport");

        /// <summary>
        /// Checks the setting for each digit 1 to 4 as a substring, so separators and order do not
        /// matter. The result always follows the order 1, 2, 3, 4. For example, "4;1" gives
        /// Allmennlege then Apotek, and "14" gives the same pair. Each rule is added at most once,
        /// and a setting with none of the digits gives an empty list.
        /// </summary>
        public IList<CodedValue> InteractionDisplayRules {
            get {
                List<CodedValue> ret = new List<CodedValue>();
                var setting = config.Get("InteractionDisplayRules");
                if(setting.Contains("1")) {
                    ret.Add(DisplayRule.Allmennlege);
                }
                if (setting.Contains("2")) {
                    ret.Add(DisplayRule.Spesialist);
                }
                if (setting.Contains("3")) {
                    ret.Add(DisplayRule.Sykehus);
                }
                if (setting.Contains("4")) {
                    ret.Add(DisplayRule.Apotek);
                }
                return ret;
            }
        }

        /// <summary>
        /// The "is int" pattern fails on null, and IsDefined fails on unknown numbers. In either
        /// case the result is Hospital; for example, 99 gives Hospital, and so does a missing
        /// setting.
        /// </summary>
        public InstallationType LocalOrganizationInstallationType =>
            config.GetIntItem("LocalOrganization.InstallationType") is int installationType && Enum.IsDefined(typeof(InstallationType), installationType) ? (InstallationType)Enum.ToObject(typeof(InstallationType), installationType) : InstallationType.Hospital;

        /// <summary>
        /// Each of these flags re-evaluates LocalOrganizationInstallationType, so each one performs
        /// its own repository read.
        /// </summary>
        public bool LocalOrganizationIsHospital => LocalOrganizationInstallationType == InstallationType.Hospital;

        public bool LocalOrganizationIsPlo => LocalOrganizationInstallationType == InstallationType.Plo;

        public bool LocalOrganizationIsDentist => LocalOrganizationInstallationType == InstallationType.Dentist;

        public bool LocalOrganizationIsFastlege => LocalOrganizationInstallationType == InstallationType.Fastlege;

        /// <summary>
        /// True when the explicit setting is 1 or the installation is anything other than a
        /// hospital. A null setting compares unequal to 1, so a hospital with no setting gives
        /// false, while a Plo installation gives true even when the setting is 0.
        /// </summary>
        public bool IsPatientXxxIdRequired => config.GetIntItem("System.IsPatientXxxIdRequired") == 1 || LocalOrganizationInstallationType != InstallationType.Hospital;

        /// <summary>
        /// Uses the same range-checked enum parse as the installation type, falling back to
        /// ClientRegistry when the value is null or undefined.
        /// </summary>
        public PrinterConfigurationMode PrinterConfigStorageMode =>
            config.GetIntItem("PrinterConfigStorageMode") is int printerConfigStorageMode && Enum.IsDefined(typeof(PrinterConfigurationMode), printerConfigStorageMode) ? (PrinterConfigurationMode)Enum.ToObject(typeof(PrinterConfigurationMode), printerConfigStorageMode) : PrinterConfigurationMode.ClientRegistry;

        public bool IsCaveEditingEnabled => config.GetBool("CaveEditingEnabled");

        public bool SendNotificationsToDoctors => config.GetBool("SendNotificationsToDoctors");

        public int UserManagementServicePort => config.GetIntItem("UserManagementServicePort") ?? 8000;

        public bool UserManagementWebServiceIsSecure => config.GetBool("UserManagementWebServiceIsSecure");

        public bool UserManagementWebServiceUseWindowsAuthentication => config.GetBool("UserManagementWebServiceUseWindowsAuthentication");

        public string UserManagementWebServiceWindowsAuthenticationGroup => config.Get("UserManagementWebServiceWindowsAuthenticationGroup");

        public bool UserManagementWebServiceLesBrukerReturnsUserPassword => config.GetBool("UserManagementWebServiceLesBrukerReturnsUserPassword");

        public bool LesVarerIBrukIncludesUnimportedItems => config.GetBool("LesVarerIBrukIncludesUnimportedItems");

        public string OrganizationHierarchyWebServicePassword => config.Get("OrganizationHierarchy.Web.Service.Password");

        public bool RequireReasonForChange => config.GetBool("RequireReasonForChange");

        /// <summary>
        /// The only getter here that guards the repository call. Both an exception and a null
        /// result give the default of 120.
        /// </summary>
        public int ClientServerSendTimeout {
            get {
                int? retVal = null;
                try {
                    retVal = config.GetIntItem("ClientServerSendTimeout");
                }
                catch(Exception) {
                    // could be that the setting does not (yet) exist on the client.
                }
                return retVal ?? 120;
            }
        }

        public bool AllowExitWhileSending {
            get { return config.GetBool("AllowExitWhileSending"); }
        }

        /// <summary>
        /// All three ATC-level settings default to 4 when unset.
        /// </summary>
        public int AtcLevelForDoubleMedicationCheck => config.GetIntItem("AtcLevelForDoubleMedicationCheck") ?? 4;

        public int AtcLevelForCaveCheck => config.GetIntItem("AtcLevelForCaveCheck") ?? 4;

        public int AtcLevelForApplicationMatching => config.GetIntItem("AtcLevelForApplicationMatching") ?? 4;

        public bool LoadBalancingEnabled => config.GetBool("LoadBalancingEnabled");

        public string CompressionAlgorithm => config.Get("System.CompressionAlgorithm");

        /// <summary>
        /// These database and backup values come from repository properties rather than keyed
        /// lookups. Backup time and timeout default to 1 and 120 when the repository returns null.
        /// </summary>
        public bool ApplicationHasDbCreatorPermissions => config.ApplicationHasDbCreatorPermissions;

        public bool ApplicationHasNormalDbPermissions => config.ApplicationHasNormalDbPermissions;

        public bool AutomaticDatabaseBackup => config.AutomaticDatabaseBackup;

        public int DatabaseBackupTime => config.DatabaseBackupTime ?? 1;

        public int DatabaseBackupTimeout => config.DatabaseBackupTimeout ?? 120;

        public string DatabaseBackupFolder => config.DatabaseBackupFolder;

        /// <summary>
        /// Builds a new list from the local machine store on each access, passing false to the
        /// locator. AllCertificatesFiltered reads this property, so it repeats the store query.
        /// </summary>
        public IList<CertificateData> AllCertificates {
            get {
                var retVal = new List<CertificateData>();

                // Certificates for the local machine ( the server )
                retVal.AddRange(this.certLocator.GetCertificatesFromStore(StoreLocation.LocalMachine, false));

                return retVal;
            }
        }

        /// <summary>
        /// Keeps certificates whose upper-cased issuer starts with one of the prefix constants. For
        /// example, an issuer of "Buypass Class 3 CA 3" becomes "BUYPASS CLASS 3 CA 3" and is kept.
        /// Returns a new list each time.
        /// </summary>
        public IList<CertificateData> AllCertificatesFiltered {
            get {
                return new List<CertificateData>(AllCertificates.Where(x =>
                    x.IssuedBy.ToUpper().StartsWith(Buypass) ||
                    x.IssuedBy.ToUpper().StartsWith(Commfides) ||
                    x.IssuedBy.ToUpper().StartsWith(CommfidesExtra)));
            }
        }

        /// <summary>
        /// Same as AllCertificates, except that it passes true to the locator instead of false.
        /// </summary>
        public IList<CertificateData> AllCertificatesWithPrivateKey {
            get {
                var retVal = new List<CertificateData>();

                // Certificates for the local machine ( the server )
                retVal.AddRange(this.certLocator.GetCertificatesFromStore(StoreLocation.LocalMachine, true));

                return retVal;
            }
        }

        /// <summary>
        /// Applies the same issuer-prefix filter as AllCertificatesFiltered to the list from
        /// AllCertificatesWithPrivateKey.
        /// </summary>
        public IList<CertificateData> AllCertificatesWithPrivateKeyFiltered {
            get {
                return new List<CertificateData>(AllCertificatesWithPrivateKey.Where(x => 
                    x.IssuedBy.ToUpper().StartsWith(Buypass) || 
                    x.IssuedBy.ToUpper().StartsWith(Commfides) ||
                    x.IssuedBy.ToUpper().StartsWith(CommfidesExtra)));
            }
        }
    
        public bool RunUserManagementService => config.GetBool("RunUserManagementService");

        /// <summary>
        /// Defaults to 0 when unset; PatientDischargeTimeout uses the same default.
        /// </summary>
        public int OrganizationHierarchyUpdateTime => config.GetIntItem("OrganizationHierarchyUpdate.UpdateTime") ?? 0;

        public bool OrganizationHierarchyUpdateEnabled => config.GetBool("OrganizationHierarchyUpdate.Enabled");

        public string OrganizationHierarchyWebServiceUrl => config.Get("OrganizationHierarchy.Web.Service.Url");

        public string OrganizationHierarchyWebServiceUsername => config.Get("OrganizationHierarchy.Web.Service.Username");

        public bool PatientPloEditingEnabled => config.GetBool("PatientPloEditingEnabled");

        /// <summary>
        /// Defaults to 60; DynamicReportTimeoutMinutes also defaults to 60.
        /// </summary>
        public int OpenSamstemmingTimeout => config.GetIntItem("OpenSamstemmingTimeout") ?? 60;

        /// <summary>
        /// The repository key is "ClipboardClearing", which differs from the property name, so
        /// searches by property name will not find the stored key.
        /// </summary>
        public bool ClipboardClearingEnabled => config.GetBool("ClipboardClearing");

        /// <summary>
        /// No default is supplied, so callers receive null when the setting is absent or not an
        /// integer.
        /// </summary>
        public int? WarnOtherPrescriptionsThreshold => config.GetIntItem("WarnOtherPrescriptionsThreshold");

        public bool ShowPreliminaryAdmissionScreen => config.GetBool("System.ShowPreliminaryAdmissionScreen");

        /// <summary>
        /// Defaults to 10 days.
        /// </summary>
        public int AdmissionDischargeAlertTimeoutInDays => config.GetIntItem("System.AdmissionDischargeAlertTimeoutInDays") ?? 10;

        public string CurrentSystemVersion => config.Get("System.CurrentVersion");

        public string WhatsNewTextUrl => config.Get("System.WhatsNewTextUrl");

        public bool SybevelSamstemmingEnabled => config.GetBool("SybevelSamstemmingEnabled");

        public bool AssistantCanPrintResepter => config.GetBool("AssistantCanPrintResepter");

        public bool NurseCanPrintResepter => config.GetBool("NurseCanPrintResepter");

        public bool ShowLastNameFirstInFullName => config.GetBool("ShowLastNameFirstInFullName");

        public bool ReadOnlyUsersCanSkrivCave => config.GetBool("ReadOnlyUsersCanSkrivCave");

        /// <summary>
        /// Reads the key "CanTreatmentBePaused", singular, even though the property name is plural.
        /// </summary>
        public bool CanTreatmentsBePaused => config.GetBool("CanTreatmentBePaused");

        public bool AllowS15AKMode => config.GetBool("System.S15AKModeEnabled");

        /// <summary>
        /// Comes from the forms repository rather than the settings store, and is fetched on every
        /// access.
        /// </summary>
        public IList<CodedValue> StoredForms => formsRepository.GetStoredForms();

        public bool OverrideEpjOrganizationForPrescriptionView => config.GetBool("OverrideEpjOrganizationForPrescriptionView");

        public bool ShouldShowDatabaseMergeOption => config.GetBool("System.MergeDatabaseVisible");

        public int DynamicReportTimeoutMinutes => config.GetIntItem("DynamicReportTimeoutMinutes") ?? 60;

        public string EpjApiWebServiceNamespace => config.Get("EpjApiWebServiceNamespace");

        public string KjFinnLegemiddelApiEndpoint => config.Get("KJ.FinnLegemiddelApiEndpoint");

        public string KjLegemiddelvarslingApiEndpoint => config.Get("KJ.LegemiddelvarslingApiEndpoint");

        public string KjHelseindikatorApiEndpoint => config.Get("KJ.HelseindikatorApiEndpoint");

        public string KjApprovalEndpoint => config.Get("KJ.ApprovalEndpoint");

        public bool AllowKJLookupWithoutAskingForConsent => config.GetBool("AllowKJLookupWithoutAskingForConsent");

        /// <summary>
        /// Defaults to 3 months.
        /// </summary>
        public int FullKjLookupMonthInterval => config.GetIntItem("FullKjLookupMonthInterval") ?? 3;

        public bool CanNurseCreateDraft => config.GetBool("Privilege.Nurse.Draft");

        public bool CanMidwifeCreateDraft => config.GetBool("Privilege.Midwife.Draft");

        /// <summary>
        /// The key contains the character "ø", so it must be stored with exactly that spelling to
        /// be found; the other Helsesøster privileges use the same spelling.
        /// </summary>
        public bool CanHelsesøsterCreateDraft => config.GetBool("Privilege.Helsesøster.Draft");

        public bool CanAssistantCreateDraft => config.GetBool("Privilege.Assistant.Draft");

        public bool CanNurseDoubleSign => config.GetBool("Privilege.Nurse.DoubleSign");

        public bool CanNurseDoubleSignFromAssistants => config.GetBool("Privilege.Nurse.DoubleSign.FromAssistant");

        public bool CanMidwifeDoubleSign => config.GetBool("Privilege.Midwife.DoubleSign");

        public bool CanMidwifeDoubleSignFromAssistants => config.GetBool("Privilege.Midwife.DoubleSign.FromAssistant");

        public bool CanHelsesøsterDoubleSign => config.GetBool("Privilege.Helsesøster.DoubleSign");

        public bool CanHelsesøsterDoubleSignFromAssistants => config.GetBool("Privilege.Helsesøster.DoubleSign.FromAssistant");

        public bool CanNurseRemoveLib => config.GetBool("Privilege.Nurse.RemoveLib");

        public bool CanMidwifeRemoveLib => config.GetBool("Privilege.Midwife.RemoveLib");

        public bool CanHelsesøsterRemoveLib => config.GetBool("Privilege.Helsesøster.RemoveLib");

        /// <summary>
        /// Delegates to a repository method rather than a keyed lookup.
        /// </summary>
        public List<string> RemoteTrustedCertificateList => config.RemoteTrustedCertificateList();

        public bool CanAssistantDoubleSign => config.GetBool("Privilege.Assistant.DoubleSign");

        public string LegemiddelgjennomgangInfoLink => config.Get("LegemiddelgjennomgangInfoLink");

        public bool AllowLocalEditOnImport => config.GetBool("AllowLocalEditOnImport");

        public bool FilterItemsNoLongerInRf => config.GetBool("FilterItemsNoLongerInRf");

        public string HelseIdBaseAddress => config.Get("HelseId.BaseAddress");

        public string HelseIdDcrApiAddress => config.Get("HelseId.HelseIdDcrApiAddress");

        public string HelseIdIdentityProvider => config.Get("HelseId.IdentityProvider");

        public string HelseIdRedirectUrl => config.Get("HelseId.RedirectUrl");

        public string HelseIdClientAuthenticationScope => config.Get("HelseId.ClientAuthenticationScope");

        public string HelseIdUserAuthenticationScope => config.Get("HelseId.UserAuthenticationScope");

        public string HelseIdClientConfigurationScope => config.Get("HelseId.HelseIdClientConfigurationScope");

        public string HelseIdDcrClientConfigurationScope => config.Get("HelseId.HelseIdDcrClientConfigurationScope");

        /// <summary>
        /// The HelseId lifetimes default to 1 for access tokens and 12 for refresh tokens and
        /// patient tickets. No unit is stated in this code.
        /// </summary>
        public int HelseIdAccessTokenLifetime => config.GetIntItem("HelseId.AccessTokenLifetime") ?? 1;

        public int HelseIdRefreshTokenLifetime => config.GetIntItem("HelseId.RefreshTokenLifetime") ?? 12;

        public int HelseIdPatientTicketLifetime => config.GetIntItem("HelseId.PatientTicketLifetime") ?? 12;

        public int PatientDischargeTimeout => config.GetIntItem("System.PatientDischargeTimeout") ?? 0;

        public string PllAvailableTextUrl => config.Get("System.PllAvailableTextUrl");

        public bool SystemPllRegistrationOffer => config.GetBool("System.PllRegistrationOffer");

        public bool OperationSupplierShowReminderWhenMissing => config.GetBool("OperationSupplier.ShowReminderWhenMissing");
        
        public string HelfoWebPortalUrl => config.Get("Helfo.WebPortal");

        /// <summary>
        /// Reads back the value written by UpdateLastTimeOperationSupplierWarningWasShowed; null
        /// passes through.
        /// </summary>
        public DateTime? LastTimeOperationSupplierWarningWasShowed => config.GetDateItem("OperationSupplier.LastTimeWarningWasShowed");

        /// <summary>
        /// Saves a dictionary that holds only this key. The current time comes from the injected
        /// clock and is formatted with DateTime.ToString(), which uses the current culture's
        /// default format.
        /// </summary>
        public void UpdateLastTimeOperationSupplierWarningWasShowed() {
            config.Save(new Dictionary<string, string> {{"OperationSupplier.LastTimeWarningWasShowed", clock.Now.ToString()}});
        }

        public bool ShowStructuredDosingTabByDefault => config.GetBool("ShowStructuredDosingTabByDefault");

        public bool IgnorePllCave => config.GetBool("System.IgnorePllCave");
    }

}
