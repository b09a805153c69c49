/*
 * Gives the client its configuration: organization-type checks, feature switches, thresholds,
 * timeouts, HelseId settings and operation supplier contact details. It also has calls that test
 * an RF connection and probe for replies. Values are flags, numbers or strings, read through
 * methods or properties. The only void member is UpdateLastTimeOperationSupplierWarningWasShowed,
 * which pairs with LastTimeOperationSupplierWarningWasShowed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Client.Model
{
    public interface IConfigurationService
    {
        bool LocalOrganizationIsHospital();
        bool LocalOrganizationIsPlo();
        bool LocalOrganizationIsDentist();
        bool LocalOrganizationIsFastlege();
        bool SendNotificationsToDoctors { get; }
        bool CanTreatmentsBePaused();
        bool PatientPloEditingEnabled { get; }
        bool DraftPrescriptionsRequireApproval();
        bool WarnReimbursementCodeMismatch();
        bool ForceReasonForStopPrescription();
        TimeSpan OpenSamstemmingTimeout { get; }
        bool ClipboardClearingEnabled { get; }
        bool SybevelSamstemmingEnabled { get; }
        bool AssistantCanPrintResepter { get; }
        bool NurseCanPrintResepter { get; }
        bool CaveEditingEnabled();
        bool IsReasonForChangeRequired();
        int RfCompressionThreshold { get; }
        bool ShowWholeLibOperationsInSamstemming { get; }
        /// <summary>
        /// Nullable, so callers must handle a missing threshold separately from any number.
        /// </summary>
        int? WarnOtherPrescriptionsThreshold();
        bool ShowPreliminaryAdmissionScreen();
        int AdmissionDischargeAlertTimeoutInDays();
        bool EReseptV25();
        bool AllowS15AKMode();
        /// <summary>
        /// Same setting name as the property on IAnonymousConfigurationService, but exposed here as
        /// a method.
        /// </summary>
        bool IsPatientXxxIdRequired();
        IList<CodedValue> GetStoredForms();
        bool RememberPrescriptionType();
        bool OverrideEpjOrganizationForPrescriptionView();
        bool FetchFullHierarchyForPrescriptionView();
        bool ShowAdmissionInfoOnPatientBanner { get; }
        bool AllowKJLookupWithoutAskingForConsent();
        bool AllowExitWhileSending();
        int FullKjLookupMonthInterval();
        string LegemiddelgjennomgangInfoLink();
        bool AllowLocalEditOnImport();
        /// <summary>
        /// Returns the aliased FM.Common.ClientServerApi type, not one from the Admin namespace
        /// that is also imported.
        /// </summary>
        AdminDashboardData GetAdminDashboard();

        string HelseIdRedirectUrl { get; }
        string HelseIdAuthority { get; }
        string HelseIdUserScope { get; }
        string HelseIdClientConfigurationScope { get; }

        int PatientDischargeTimeout { get; }
        /// <summary>
        /// Age after which the RF status of the last lookup counts as stale; zero: never.
        /// </summary>
        TimeSpan M95Timeout { get; }
        bool UseTimeLimitedRfLookupConsent();
        bool HandlingWarningsIsRequiredBeforeSendingPll();

        bool OperationSupplierShowReminderWhenMissing { get; }
        bool IgnorePllCave { get; }

        string OperationSupplierName { get; }
        string OperationSupplierContact { get; }
        string OperationSupplierPhone { get; }
        string OperationSupplierEmail { get; }
        /// <summary>
        /// Nullable, so the first read may give no time; it is written by the next member, which
        /// takes no argument, so the service picks the time itself.
        /// </summary>
        DateTime? LastTimeOperationSupplierWarningWasShowed { get; }
        void UpdateLastTimeOperationSupplierWarningWasShowed();

        DateTime? GetFMLastUpdateDate();

        ConfigurationData GetConfig();
        /// <summary>
        /// GenerateUnsignedTestMessage produces an XElement from the same institution and testAsync
        /// inputs, matching the message parameter here.
        /// </summary>
        ITestConnectionResult TestRfConnection(string url, string dnsId, string rfCert, Institution institution, XElement message, bool testAsync);
        XElement GenerateUnsignedTestMessage(Institution institution, User sender, bool testAsync);
        /// <summary>
        /// Takes the id of an earlier message and returns a nullable DateTime, so callers must
        /// handle null.
        /// </summary>
        DateTime? CheckForAsyncMessageReply(string originalMessageId);
        string KjApprovalEndpoint { get; }
        string HelfoWebPortalUrl { get; }
        bool ShowStructuredDosingTabByDefault { get; }
        string PllLinkText { get; }
        bool FilterItemsNoLongerInRf { get; }
        bool PllRegistrationOffer { get; }
    }
}
