/*
 * Reads system parameters and some administration results from the server's configuration service
 * for the client. Every member wraps one call on the IWcfConfigurationService proxy in
 * ExecuteAsyncAndWaitForReturn and returns the result unchanged or turned into a TimeSpan.
 * Settings without an operation of their own go through the private Parameters property, which
 * fetches the whole parameter set and picks out one field. Besides settings, the class passes
 * through the admin dashboard, the stored configuration, an RF connection test with its unsigned
 * test message and reply check, and the read and update of when the operation supplier warning was
 * last shown. The proxy is the only state it holds, set once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Client.Model
{
    /// <summary>
    /// The system parameters as the client reads them. A setting the configuration service has its
    /// own operation for is asked for with that operation; the others are read from the whole set
    /// of parameters (GetAllConfigurationParameters). Nothing is cached: each read asks the server,
    /// so a changed parameter is seen at once.
    /// </summary>
    public class ConfigurationService : ModelServiceBase, IConfigurationService
    {
        /// <summary>
        /// The only state the class keeps; every member calls through it, so each read is a round
        /// trip to the server.
        /// </summary>
        private readonly IWcfConfigurationService service;

        /// <summary>
        /// Storing the proxy is the only setup, so any member can be used right after construction.
        /// </summary>
        public ConfigurationService(IWcfConfigurationService service)
        {
            this.service = service;
        }

        /// <summary>
        /// The whole set of system parameters, asked for at each read.
        /// </summary>
        private ConfigurationParameters Parameters => ExecuteAsyncAndWaitForReturn(() => service.GetAllConfigurationParameters());

        /// <summary>
        /// Each organization check is a call of its own, so asking several of them makes that many
        /// server calls.
        /// </summary>
        public bool LocalOrganizationIsHospital()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.LocalOrganizationIsHospital());
        }

        public bool LocalOrganizationIsPlo()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.LocalOrganizationIsPlo());
        }

        public bool LocalOrganizationIsDentist()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.LocalOrganizationIsDentist());
        }

        /// <summary>
        /// Unlike the three checks above, this one has no operation of its own: it fetches the
        /// whole parameter set to read one flag.
        /// </summary>
        public bool LocalOrganizationIsFastlege()
        {
            return Parameters.LocalOrganizationIsFastlege;
        }

        public bool SendNotificationsToDoctors => ExecuteAsyncAndWaitForReturn(() => service.SendNotificationsToDoctors());

        public bool CanTreatmentsBePaused()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.CanTreatmentsBePaused());
        }

        public bool PatientPloEditingEnabled => ExecuteAsyncAndWaitForReturn(() => service.PatientPloEditingEnabled());

        public bool DraftPrescriptionsRequireApproval()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.DraftPrescriptionsRequireApproval());
        }

        public bool WarnReimbursementCodeMismatch()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.WarnReimbursementCodeMismatch());
        }

        public bool ForceReasonForStopPrescription()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.ForceReasonForStopPrescription());
        }

        /// <summary>
        /// The server gives this timeout in minutes (its default is 60).
        /// </summary>
        public TimeSpan OpenSamstemmingTimeout => TimeSpan.FromMinutes(ExecuteAsyncAndWaitForReturn(() => service.OpenSamstemmingTimeout()));

        public bool ClipboardClearingEnabled => ExecuteAsyncAndWaitForReturn(() => service.ClipboardClearingEnabled());

        public bool SybevelSamstemmingEnabled => ExecuteAsyncAndWaitForReturn(() => service.SybevelSamstemmingEnabled());

        public bool AssistantCanPrintResepter => ExecuteAsyncAndWaitForReturn(() => service.AssistantCanPrintResepter());

        public bool NurseCanPrintResepter => ExecuteAsyncAndWaitForReturn(() => service.NurseCanPrintResepter());

        public bool CaveEditingEnabled()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.IsCaveEditingEnabled());
        }

        public bool IsReasonForChangeRequired()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.RequireReasonForChange());
        }

        /// <summary>
        /// Each Parameters-based member fetches the complete set again. Reading
        /// RfCompressionThreshold and then ShowWholeLibOperationsInSamstemming makes two
        /// GetAllConfigurationParameters calls, and the two values may come from different sets if
        /// a parameter changes in between.
        /// </summary>
        public int RfCompressionThreshold => Parameters.RfCompressionThreshold;

        public bool ShowWholeLibOperationsInSamstemming => Parameters.ShowWholeLibOperationsInSamstemming;

        /// <summary>
        /// A null from the server comes back as null; no default is put in its place here.
        /// </summary>
        public int? WarnOtherPrescriptionsThreshold()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.WarnOtherPrescriptionsThreshold());
        }

        public bool ShowPreliminaryAdmissionScreen()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.ShowPreliminaryAdmissionScreen());
        }

        public int AdmissionDischargeAlertTimeoutInDays()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.AdmissionDischargeAlertTimeoutInDays());
        }

        public bool EReseptV25()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.EReseptV25());
        }

        public bool AllowS15AKMode()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.AllowS15AKMode());
        }

        public bool IsPatientXxxIdRequired()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.IsPatientXxxIdRequired());
        }

        /// <summary>
        /// The list is returned just as the server gives it, with no filtering or sorting here.
        /// </summary>
        public IList<CodedValue> GetStoredForms()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.StoredForms());
        }

        public bool RememberPrescriptionType()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.RememberPrescriptionType());
        }

        public bool OverrideEpjOrganizationForPrescriptionView()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.OverrideEpjOrganizationForPrescriptionView());
        }

        public bool FetchFullHierarchyForPrescriptionView()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.FetchFullHierarchyForPrescriptionView());
        }

        public bool ShowAdmissionInfoOnPatientBanner => Parameters.ShowAdmissionInfoOnPatientBanner;

        public bool AllowKJLookupWithoutAskingForConsent()
        {
            return Parameters.AllowKJLookupWithoutAskingForConsent;
        }

        public bool AllowExitWhileSending()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.AllowExitWhileSending());
        }

        public int FullKjLookupMonthInterval()
        {
            return Parameters.FullKjLookupMonthInterval;
        }

        public string LegemiddelgjennomgangInfoLink()
        {
            return Parameters.LegemiddelgjennomgangInfoLink;
        }

        public bool AllowLocalEditOnImport()
        {
            return Parameters.AllowLocalEditOnImport;
        }

        /// <summary>
        /// The alias at the top of the file fixes which AdminDashboardData this method returns: the
        /// one in FM.Common.ClientServerApi.
        /// </summary>
        public AdminDashboardData GetAdminDashboard()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetAdminDashboard());
        }

        /// <summary>
        /// The four HelseId settings are separate Parameters reads, so a caller that needs all four
        /// causes four full fetches of the parameter set.
        /// </summary>
        public string HelseIdRedirectUrl => Parameters.HelseIdRedirectUrl;

        public string HelseIdAuthority => Parameters.HelseIdAuthority;

        public string HelseIdUserScope => Parameters.HelseIdUserScope;

        public string HelseIdClientConfigurationScope => Parameters.HelseIdClientConfigurationScope;

        public int PatientDischargeTimeout => Parameters.PatientDischargeTimeout;

        /// <summary>
        /// The minutes become a TimeSpan here: a parameter of 15 gives 00:15:00, and 0 gives
        /// TimeSpan.Zero.
        /// </summary>
        public TimeSpan M95Timeout => TimeSpan.FromMinutes(Parameters.M95TimeoutMinutes);

        public bool UseTimeLimitedRfLookupConsent()
        {
            return Parameters.UseTimeLimitedRfLookupConsent;
        }

        public bool HandlingWarningsIsRequiredBeforeSendingPll()
        {
            return Parameters.HandlingWarningsIsRequiredBeforeSendingPll;
        }

        public bool OperationSupplierShowReminderWhenMissing => Parameters.OperationSupplierShowReminderWhenMissing;

        public bool IgnorePllCave => Parameters.IgnorePllCave;

        public string OperationSupplierName => Parameters.OperationSupplierName;

        public string OperationSupplierContact => Parameters.OperationSupplierContact;

        public string OperationSupplierPhone => Parameters.OperationSupplierPhone;

        public string OperationSupplierEmail => Parameters.OperationSupplierEmail;

        /// <summary>
        /// Read through its own operation, not from the parameter set like the other
        /// OperationSupplier members; UpdateLastTimeOperationSupplierWarningWasShowed below is its
        /// counterpart.
        /// </summary>
        public DateTime? LastTimeOperationSupplierWarningWasShowed => ExecuteAsyncAndWaitForReturn(() => service.LastTimeOperationSupplierWarningWasShowed());

        public void UpdateLastTimeOperationSupplierWarningWasShowed()
        {
            // Whatever ExecuteAsyncAndWaitForReturn gives back here is discarded.
            ExecuteAsyncAndWaitForReturn(() => service.UpdateLastTimeOperationSupplierWarningWasShowed());
        }

        public DateTime? GetFMLastUpdateDate()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetFMLastUpdateDate());
        }

        public ConfigurationData GetConfig()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetConfig());
        }

        /// <summary>
        /// All six arguments go to the server unchanged. The message parameter has the same
        /// XElement type that GenerateUnsignedTestMessage returns, and both methods take a
        /// testAsync flag.
        /// </summary>
        public ITestConnectionResult TestRfConnection(string url, string dnsId, string rfCert, Institution institution, XElement message, bool testAsync)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.TestRfConnection(url, dnsId, rfCert, institution, message, testAsync));
        }

        public XElement GenerateUnsignedTestMessage(Institution institution, User sender, bool testAsync)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GenerateUnsignedTestMessage(institution, sender, testAsync));
        }

        public DateTime? CheckForAsyncMessageReply(string originalMessageId)
        {
            // The server's DateTime? is returned as is, so a null reaches the caller unchanged.
            return ExecuteAsyncAndWaitForReturn(() => service.CheckForAsyncMessageReply(originalMessageId));
        }

        public string KjApprovalEndpoint => Parameters.KjApprovalEndpoint;

        public string HelfoWebPortalUrl => Parameters.HelfoWebPortalUrl;

        /// <summary>
        /// This setting has an operation of its own, unlike the Pll and filter settings near it,
        /// which come from the parameter set.
        /// </summary>
        public bool ShowStructuredDosingTabByDefault => ExecuteAsyncAndWaitForReturn(() => service.ShowStructuredDosingTabByDefault());

        public string PllLinkText => Parameters.PllLinkText;

        public bool FilterItemsNoLongerInRf => Parameters.FilterItemsNoLongerInRf;

        public bool PllRegistrationOffer => Parameters.PllRegistrationOffer;
    }
}
