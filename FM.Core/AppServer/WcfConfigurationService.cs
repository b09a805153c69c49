/*
 * Serves the server's settings to clients over WCF and tests the connection to RF. Most operations
 * are one-line reads of IServerConfiguration properties. GetAllConfigurationParameters copies
 * those same properties, with several more, into one ConfigurationParameters object, so a setting
 * added to the configuration reaches clients by either path only if it is added to that path.
 * GetConfig combines the repository's configurable parameters and AK items with the certificate
 * lists of IServerConfiguration. TestRfConnection resolves the certificates, builds or takes a
 * verify message, sends it and turns each outcome into a TestRfConnectionResult, whose message id
 * CheckForAsyncMessageReply can later look up in the message log.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using static FM.Common.DataModel.CodingSystems;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point for the server's settings as every client reads them: each setting is read
    /// from the server configuration on each call (the client caches nothing either), the
    /// configurable parameters and certificates come from the configuration repository, and the
    /// RF connection test goes through the RF verify message and the test web service.
    /// </summary>
    public class WcfConfigurationService : IWcfConfigurationService
    {
        /// <summary>
        /// Source of every setting getter below, of both certificate lists in GetConfig and of the
        /// local organization certificate in TestRfConnection.
        /// </summary>
        private readonly IServerConfiguration serverConfiguration;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        /// <summary>
        /// Used only by GetFMLastUpdateDate.
        /// </summary>
        private readonly IDatabaseSchemaVersionRepository databaseSchemaVersionRepository;
        /// <summary>
        /// Used only by CheckForAsyncMessageReply.
        /// </summary>
        private readonly IMessageLogRepository messageLogRepository;
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// Used only by TestRfConnection, to find the RF certificate by the string the caller
        /// passes.
        /// </summary>
        private readonly ICertificateLocator certificateLocator;

        /// <summary>
        /// The RF verify message builder, the RF test web service and the dashboard loader are taken
        /// from the service locator only by the operations that use them (as the scheduled RF verify
        /// task does), so the settings are served whatever those need.
        /// </summary>
        public WcfConfigurationService(IServerConfiguration serverConfiguration, IServerConfigurationRepository serverConfigurationRepository, IDatabaseSchemaVersionRepository databaseSchemaVersionRepository, IMessageLogRepository messageLogRepository, IServiceLocator serviceLocator, ICertificateLocator certificateLocator)
        {
            this.serverConfiguration = serverConfiguration;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.databaseSchemaVersionRepository = databaseSchemaVersionRepository;
            this.messageLogRepository = messageLogRepository;
            this.serviceLocator = serviceLocator;
            this.certificateLocator = certificateLocator;
        }

        /// <summary>
        /// Each of these getters returns the matching IServerConfiguration property unchanged.
        /// GetAllConfigurationParameters returns the same values in one call, so a change to how a
        /// setting is read has to be made in both places to keep them in step.
        /// </summary>
        public bool DraftPrescriptionsRequireApproval() => serverConfiguration.DraftPrescriptionsRequireApproval;

        public bool WarnReimbursementCodeMismatch() => serverConfiguration.WarnReimbursementCodeMismatch;

        public bool ForceReasonForStopPrescription() => serverConfiguration.ForceReasonForStopPrescription;

        public bool IsCaveEditingEnabled() => serverConfiguration.IsCaveEditingEnabled;

        public bool SendNotificationsToDoctors() => serverConfiguration.SendNotificationsToDoctors;

        public bool RequireReasonForChange() => serverConfiguration.RequireReasonForChange;

        /// <summary>
        /// Every user may read the dashboard here, so it holds the common figures only; the admin
        /// service gives the admin's fuller one.
        /// </summary>
        public AdminDashboardData GetAdminDashboard() => serviceLocator.Get<IAdminDashboardLoader>().LoadForNonAdmin();

        public bool AllowExitWhileSending() => serverConfiguration.AllowExitWhileSending;

        public bool PatientPloEditingEnabled() => serverConfiguration.PatientPloEditingEnabled;

        public int OpenSamstemmingTimeout() => serverConfiguration.OpenSamstemmingTimeout;

        public bool ClipboardClearingEnabled() => serverConfiguration.ClipboardClearingEnabled;

        public int? WarnOtherPrescriptionsThreshold() => serverConfiguration.WarnOtherPrescriptionsThreshold;

        public bool ShowPreliminaryAdmissionScreen() => serverConfiguration.ShowPreliminaryAdmissionScreen;

        public int AdmissionDischargeAlertTimeoutInDays() => serverConfiguration.AdmissionDischargeAlertTimeoutInDays;

        public bool EReseptV25() => serverConfiguration.EReseptV25;

        public bool SybevelSamstemmingEnabled() => serverConfiguration.SybevelSamstemmingEnabled;

        public bool AssistantCanPrintResepter() => serverConfiguration.AssistantCanPrintResepter;

        public bool NurseCanPrintResepter() => serverConfiguration.NurseCanPrintResepter;

        /// <summary>
        /// All settings the client's ConfigurationService reads, in one answer.
        /// </summary>
        public ConfigurationParameters GetAllConfigurationParameters()
        {
            // The local is the same object as the field and only shortens the property reads
            // below.
            var config = serverConfiguration;
            // A few properties take a different name from their source: HelseIdAuthority comes
            // from HelseIdBaseAddress, HelseIdUserScope from HelseIdUserAuthenticationScope,
            // PllLinkText from PllAvailableTextUrl and PllRegistrationOffer from
            // SystemPllRegistrationOffer. LocalOrganizationIsFastlege has no getter of its own.
            // LocalOrganizationInstallationType and LastTimeOperationSupplierWarningWasShowed are
            // served only by their own getters.
            return new ConfigurationParameters
            {
                LocalOrganizationIsHospital = config.LocalOrganizationIsHospital,
                LocalOrganizationIsPlo = config.LocalOrganizationIsPlo,
                LocalOrganizationIsDentist = config.LocalOrganizationIsDentist,
                LocalOrganizationIsFastlege = config.LocalOrganizationIsFastlege,
                DraftPrescriptionsRequireApproval = config.DraftPrescriptionsRequireApproval,
                WarnReimbursementCodeMismatch = config.WarnReimbursementCodeMismatch,
                ForceReasonForStopPrescription = config.ForceReasonForStopPrescription,
                IsCaveEditingEnabled = config.IsCaveEditingEnabled,
                SendNotificationsToDoctors = config.SendNotificationsToDoctors,
                RequireReasonForChange = config.RequireReasonForChange,
                AllowExitWhileSending = config.AllowExitWhileSending,
                PatientPloEditingEnabled = config.PatientPloEditingEnabled,
                OpenSamstemmingTimeout = config.OpenSamstemmingTimeout,
                ClipboardClearingEnabled = config.ClipboardClearingEnabled,
                WarnOtherPrescriptionsThreshold = config.WarnOtherPrescriptionsThreshold,
                ShowPreliminaryAdmissionScreen = config.ShowPreliminaryAdmissionScreen,
                AdmissionDischargeAlertTimeoutInDays = config.AdmissionDischargeAlertTimeoutInDays,
                SybevelSamstemmingEnabled = config.SybevelSamstemmingEnabled,
                AssistantCanPrintResepter = config.AssistantCanPrintResepter,
                NurseCanPrintResepter = config.NurseCanPrintResepter,
                ReadOnlyUsersCanSkrivCave = config.ReadOnlyUsersCanSkrivCave,
                CanTreatmentsBePaused = config.CanTreatmentsBePaused,
                EReseptV25 = config.EReseptV25,
                AllowS15AKMode = config.AllowS15AKMode,
                // RF counts as available when the server has an RF web service to send to.
                IsRfAvailable = !string.IsNullOrEmpty(config.RfWebServiceUrl),
                StoredForms = config.StoredForms,
                FetchFullHierarchyForPrescriptionView = config.FetchFullHierarchyForPrescriptionView,
                OverrideEpjOrganizationForPrescriptionView = config.OverrideEpjOrganizationForPrescriptionView,
                RememberPrescriptionType = config.RememberPrescriptionType,
                IsPatientXxxIdRequired = config.IsPatientXxxIdRequired,
                RfCompressionThreshold = config.RfCompressionThreshold,
                ShowWholeLibOperationsInSamstemming = config.ShowWholeLibOperationsInSamstemming,
                ShowAdmissionInfoOnPatientBanner = config.ShowAdmissionInfoOnPatientBanner,
                RunEpjApiWebService = config.RunEpjApiWebService,
                EpjApiWebServiceName = config.EpjApiWebServiceName,
                EpjApiWebServiceOutsideAccessible = config.EpjApiWebServiceOutsideAccessible,
                EpjApiWebServiceIsSecure = config.EpjApiWebServiceIsSecure,
                AllowKJLookupWithoutAskingForConsent = config.AllowKJLookupWithoutAskingForConsent,
                FullKjLookupMonthInterval = config.FullKjLookupMonthInterval,
                LegemiddelgjennomgangInfoLink = config.LegemiddelgjennomgangInfoLink,
                AllowLocalEditOnImport = config.AllowLocalEditOnImport,
                HelseIdRedirectUrl = config.HelseIdRedirectUrl,
                HelseIdAuthority = config.HelseIdBaseAddress,
                HelseIdUserScope = config.HelseIdUserAuthenticationScope,
                HelseIdClientConfigurationScope = config.HelseIdClientConfigurationScope,
                PatientDischargeTimeout = config.PatientDischargeTimeout,
                M95TimeoutMinutes = config.M95TimeoutMinutes,
                // The consent to RF lookups is kept for a period when the server persists it.
                UseTimeLimitedRfLookupConsent = config.RfPersistPatientsConsent,
                OperationSupplierShowReminderWhenMissing = config.OperationSupplierShowReminderWhenMissing,
                OperationSupplierName = config.OperationSupplierName,
                OperationSupplierContact = config.OperationSupplierContact,
                OperationSupplierPhone = config.OperationSupplierPhone,
                OperationSupplierEmail = config.OperationSupplierEmail,
                KjApprovalEndpoint = config.KjApprovalEndpoint,
                HelfoWebPortalUrl = config.HelfoWebPortalUrl,
                ShowStructuredDosingTabByDefault = config.ShowStructuredDosingTabByDefault,
                PllLinkText = config.PllAvailableTextUrl,
                PllRegistrationOffer = config.SystemPllRegistrationOffer,
                FilterItemsNoLongerInRf = config.FilterItemsNoLongerInRf,
                IgnorePllCave = config.IgnorePllCave,
            };
        }

        public bool ReadOnlyUsersCanSkrivCave() => serverConfiguration.ReadOnlyUsersCanSkrivCave;

        public bool CanTreatmentsBePaused() => serverConfiguration.CanTreatmentsBePaused;

        public IList<CodedValue> StoredForms() => serverConfiguration.StoredForms;

        public bool FetchFullHierarchyForPrescriptionView() => serverConfiguration.FetchFullHierarchyForPrescriptionView;

        public bool IsPatientXxxIdRequired() => serverConfiguration.IsPatientXxxIdRequired;

        public bool AllowS15AKMode() => serverConfiguration.AllowS15AKMode;

        public InstallationType LocalOrganizationInstallationType() => serverConfiguration.LocalOrganizationInstallationType;

        public bool LocalOrganizationIsHospital() => serverConfiguration.LocalOrganizationIsHospital;

        public bool LocalOrganizationIsPlo() => serverConfiguration.LocalOrganizationIsPlo;

        public bool LocalOrganizationIsDentist() => serverConfiguration.LocalOrganizationIsDentist;

        public bool RememberPrescriptionType() => serverConfiguration.RememberPrescriptionType;

        public bool OverrideEpjOrganizationForPrescriptionView() => serverConfiguration.OverrideEpjOrganizationForPrescriptionView;

        public DateTime? LastTimeOperationSupplierWarningWasShowed() => serverConfiguration.LastTimeOperationSupplierWarningWasShowed;

        /// <summary>
        /// This is the one setting operation here that writes. It takes no value from the caller
        /// and leaves the update to IServerConfiguration.
        /// </summary>
        public void UpdateLastTimeOperationSupplierWarningWasShowed() => serverConfiguration.UpdateLastTimeOperationSupplierWarningWasShowed();

        /// <summary>
        /// The time FM itself was last updated: the last successful database schema update.
        /// </summary>
        public DateTime? GetFMLastUpdateDate() => databaseSchemaVersionRepository.GetLatestSchemaUpdateDate();

        /// <summary>
        /// The configurable system parameters, every certificate of the store and the AK items.
        /// </summary>
        public ConfigurationData GetConfig()
        {
            // The two certificate lists both come from IServerConfiguration, first all
            // certificates and then those with a private key. The parameters and AK items come
            // from the repository. ConfigurationData's argument order decides which list is which.
            return new ConfigurationData(serverConfigurationRepository.GetConfigurableConfig(), serverConfiguration.AllCertificates,
                serverConfiguration.AllCertificatesWithPrivateKey, serverConfigurationRepository.GetConfigurableAKItems());
        }

        /// <summary>
        /// Sends an RF verify message (the one given, signed by the client, or else a new one) to the
        /// given RF web service with the given RF certificate and the local organization's
        /// certificate. Never throws: every failure is reported in the result, which on success
        /// carries the message id that CheckForAsyncMessageReply polls for.
        /// </summary>
        public ITestConnectionResult TestRfConnection(string url, string dnsId, string rfCert, Institution institution, XElement message, bool testAsync)
        {
            // Declared outside the try so the certificate found can still be used after the catch,
            // which returns on failure.
            X509Certificate2 rfCertificate;
            try
            {
                rfCertificate = certificateLocator.FindCertificate(rfCert, false);
            }
            catch (CertificateNotFoundException e)
            {
                // No message has been built yet, so the result carries a null message id and gives
                // CheckForAsyncMessageReply nothing to look up.
                return new TestRfConnectionResult(null, TestRfConnectionResult.ResultCode.CertificateNotFound, TestRfConnectionResult.ResultCertificateCode.RfCertificate, e.Message);
            }

            // Checked before the message is built, so a missing local certificate gets its own
            // certificate code, again with no message id and no exception text.
            var localOrganizationCertificate = serverConfiguration.RfOrganizationalCertificate;
            if (localOrganizationCertificate == null)
            {
                return new TestRfConnectionResult(null, TestRfConnectionResult.ResultCode.CertificateNotFound, TestRfConnectionResult.ResultCertificateCode.LocalOrganizationCertificate);
            }

            // A message from the caller is used by converting the XElement to MsgHead. Otherwise
            // IRfVerify builds a new one for the institution and passes testAsync on.
            var msgHead = message != null ? (MsgHead)message : serviceLocator.Get<IRfVerify>().GenerateNewRfVerify(institution, testAsync);
            // Read before the send so that every result from here on, failed or not, carries this
            // id.
            var messageId = msgHead.MsgInfo.MsgId;
            try
            {
                var testConnectionToRfWebService = serviceLocator.Get<ITestConnectionToReseptformidlerWebService>();
                // The connection parameters are set on the located service before Verify is
                // called, because Verify uses them for this send.
                testConnectionToRfWebService.SetConnectionParameters(url, dnsId, rfCertificate, localOrganizationCertificate);
                // A null reply, or a reply without an AppRec, falls through to the success result
                // below.
                var reply = testConnectionToRfWebService.Verify(msgHead);

                // A negative receipt means RF was reached but refused the message.
                if (reply != null && reply.AppRec != null && reply.AppRec.Status != AppRecStatus.Ok)
                {
                    // The message text of the result is the whole AppRec element as text.
                    return new TestRfConnectionResult(messageId, TestRfConnectionResult.ResultCode.MessageRejected, TestRfConnectionResult.ResultCertificateCode.NoCertificate, reply.AppRec.Untyped.ToString());
                }

                // On success, only the message id is set.
                return new TestRfConnectionResult(messageId);
            }
            catch (ExternalServiceCommunicationException e)
            {
                // RfResultCodeFor maps the fault code. For example, a TimeOut fault gives
                // ResultCode.TimeOut, and a code the switch does not name gives Unknown.
                return new TestRfConnectionResult(messageId, RfResultCodeFor(e.Detail.FaultCode), TestRfConnectionResult.ResultCertificateCode.NoCertificate, e.Message);
            }
            catch (Exception e)
            {
                // Any other exception becomes Unknown with its message. This catch has to follow
                // the more specific one, as the language requires.
                return new TestRfConnectionResult(messageId, TestRfConnectionResult.ResultCode.Unknown, TestRfConnectionResult.ResultCertificateCode.NoCertificate, e.Message);
            }
        }

        public XElement GenerateUnsignedTestMessage(Institution institution, User sender, bool testAsync)
        {
            // Unlike the new message that TestRfConnection builds itself, this one names the
            // sender and comes back unsigned as XML. A signed copy can be passed back as
            // TestRfConnection's message argument.
            return serviceLocator.Get<IRfVerify>().GenerateNewUnsignedRfVerify(institution, sender, testAsync).Untyped;
        }

        /// <summary>
        /// The time of the reply that refers to the given message, or null while none has come.
        /// </summary>
        public DateTime? CheckForAsyncMessageReply(string originalMessageId)
        {
            // The log is searched for the reply by its reference to the parent message, which is
            // the id from TestRfConnection's result.
            return messageLogRepository.GetMessageTimestampFromRefToParent(originalMessageId);
        }

        public bool ShowStructuredDosingTabByDefault() => serverConfiguration.ShowStructuredDosingTabByDefault;

        /// <summary>
        /// Maps each communication fault to the test result code of the same meaning.
        /// NegativeAppRecReceived becomes MessageRejected, the same code a negative receipt gives
        /// in TestRfConnection, and any other fault becomes Unknown.
        /// </summary>
        private static TestRfConnectionResult.ResultCode RfResultCodeFor(ExternalServiceFaultCode faultCode)
        {
            switch (faultCode)
            {
                case ExternalServiceFaultCode.ServiceNotReachable:
                    return TestRfConnectionResult.ResultCode.ServiceNotReachable;
                case ExternalServiceFaultCode.TimeOut:
                    return TestRfConnectionResult.ResultCode.TimeOut;
                case ExternalServiceFaultCode.SecurityFault:
                    return TestRfConnectionResult.ResultCode.SecurityFault;
                case ExternalServiceFaultCode.CertificateNotFound:
                    return TestRfConnectionResult.ResultCode.CertificateNotFound;
                case ExternalServiceFaultCode.CertificatePrivateKeyNotFound:
                    return TestRfConnectionResult.ResultCode.CertificatePrivateKeyNotFound;
                case ExternalServiceFaultCode.NegativeAppRecReceived:
                    return TestRfConnectionResult.ResultCode.MessageRejected;
                default:
                    return TestRfConnectionResult.ResultCode.Unknown;
            }
        }
    }
}
