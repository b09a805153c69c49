// Service contract written from its client proxy (007_FM/src/FM/Client/Model/WcfProxies/WcfConfigurationServiceProxy.cs), which implements every operation.
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using System;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Of the contract's operations, all but TestRfConnection, GenerateUnsignedTestMessage and
    /// CheckForAsyncMessageReply take no arguments, so each setting costs a separate round trip
    /// unless it is read through a combined call such as GetAllConfigurationParameters or
    /// GetConfig.
    /// </summary>
    [ServiceContract]
    public interface IWcfConfigurationService
    {
        [OperationContract]
        bool DraftPrescriptionsRequireApproval();

        [OperationContract]
        bool WarnReimbursementCodeMismatch();

        [OperationContract]
        bool ForceReasonForStopPrescription();

        [OperationContract]
        bool IsCaveEditingEnabled();

        [OperationContract]
        bool SendNotificationsToDoctors();

        [OperationContract]
        bool RequireReasonForChange();

        /// <summary>
        /// IWcfGenericAdminService declares an operation with this same name and signature, and
        /// does the same for GetConfig, LocalOrganizationIsHospital and LocalOrganizationIsPlo.
        /// </summary>
        [OperationContract]
        AdminDashboardData GetAdminDashboard();

        [OperationContract]
        bool AllowExitWhileSending();

        [OperationContract]
        bool PatientPloEditingEnabled();

        [OperationContract]
        int OpenSamstemmingTimeout();

        [OperationContract]
        bool ClipboardClearingEnabled();

        /// <summary>
        /// The nullable return type lets the server answer null as well as a number, so callers
        /// must handle the missing case.
        /// </summary>
        [OperationContract]
        int? WarnOtherPrescriptionsThreshold();

        [OperationContract]
        bool ShowPreliminaryAdmissionScreen();

        [OperationContract]
        int AdmissionDischargeAlertTimeoutInDays();

        [OperationContract]
        bool EReseptV25();

        [OperationContract]
        bool SybevelSamstemmingEnabled();

        [OperationContract]
        bool AssistantCanPrintResepter();

        [OperationContract]
        bool NurseCanPrintResepter();

        [OperationContract]
        ConfigurationParameters GetAllConfigurationParameters();

        [OperationContract]
        bool ReadOnlyUsersCanSkrivCave();

        [OperationContract]
        bool CanTreatmentsBePaused();

        [OperationContract]
        IList<CodedValue> StoredForms();

        [OperationContract]
        bool FetchFullHierarchyForPrescriptionView();

        [OperationContract]
        bool IsPatientXxxIdRequired();

        [OperationContract]
        bool AllowS15AKMode();

        [OperationContract]
        InstallationType LocalOrganizationInstallationType();

        [OperationContract]
        bool LocalOrganizationIsHospital();

        [OperationContract]
        bool LocalOrganizationIsPlo();

        [OperationContract]
        bool LocalOrganizationIsDentist();

        [OperationContract]
        bool RememberPrescriptionType();

        [OperationContract]
        bool OverrideEpjOrganizationForPrescriptionView();

        /// <summary>
        /// Returns null as well as a time, so a caller must handle the case where no time is
        /// recorded.
        /// </summary>
        [OperationContract]
        DateTime? LastTimeOperationSupplierWarningWasShowed();

        /// <summary>
        /// Takes no time argument, so the caller does not supply the moment to store.
        /// </summary>
        [OperationContract]
        void UpdateLastTimeOperationSupplierWarningWasShowed();

        [OperationContract]
        DateTime? GetFMLastUpdateDate();

        [OperationContract]
        ConfigurationData GetConfig();

        /// <summary>
        /// Takes the endpoint address, DNS id, certificate text, institution and the XML message to
        /// send, with testAsync selecting the asynchronous test.
        /// </summary>
        [OperationContract]
        ITestConnectionResult TestRfConnection(string url, string dnsId, string rfCert, Institution institution, XElement message, bool testAsync);

        /// <summary>
        /// Returns an XElement, which is the type TestRfConnection takes as its message.
        /// </summary>
        [OperationContract]
        XElement GenerateUnsignedTestMessage(Institution institution, User sender, bool testAsync);

        /// <summary>
        /// Takes the id of a message that was sent earlier and returns a nullable time, so null has
        /// to be handled.
        /// </summary>
        [OperationContract]
        DateTime? CheckForAsyncMessageReply(string originalMessageId);

        [OperationContract]
        bool ShowStructuredDosingTabByDefault();
    }
}
