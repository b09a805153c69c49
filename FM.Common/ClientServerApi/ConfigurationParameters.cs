/*
 * Carries a fixed set of settings as one serializable object: mostly on/off switches, plus integer
 * limits, a few text values such as service names, URLs and supplier contact details, and one list
 * of coded forms. Every property is a plain auto-property marked DataMember, so the whole object
 * crosses the data contract serializer as is and holds no logic of its own. Nothing here checks or
 * links the values; each consumer reads the field it needs, and any rule tying fields together,
 * such as the web service flags or the supplier reminder and its contact fields, lives outside
 * this type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// There is no constructor and no initializer, so a new instance starts with false, 0 and null
    /// everywhere, and a deserialized one keeps those defaults for any member the payload leaves
    /// out.
    /// </summary>
    [DataContract]
    public class ConfigurationParameters
    {
        [DataMember]
        public bool LocalOrganizationIsHospital { get; set; }
        [DataMember]
        public bool LocalOrganizationIsPlo { get; set; }
        [DataMember]
        public bool LocalOrganizationIsDentist { get; set; }
        [DataMember]
        public bool LocalOrganizationIsFastlege { get; set; }
        [DataMember]
        public bool DraftPrescriptionsRequireApproval { get; set; }
        [DataMember]
        public bool WarnReimbursementCodeMismatch { get; set; }
        [DataMember]
        public bool ForceReasonForStopPrescription { get; set; }
        [DataMember]
        public bool IsCaveEditingEnabled { get; set; }
        [DataMember]
        public bool SendNotificationsToDoctors { get; set; }
        [DataMember]
        public bool RequireReasonForChange { get; set; }
        [DataMember]
        public bool AllowExitWhileSending { get; set; }
        [DataMember]
        public bool PatientPloEditingEnabled { get; set; }
        [DataMember]
        public int OpenSamstemmingTimeout { get; set; }
        [DataMember]
        public bool ClipboardClearingEnabled { get; set; }
        /// <summary>
        /// Nullable, so an unset threshold stays distinct from a threshold of 0; readers must test
        /// HasValue before using the number.
        /// </summary>
        [DataMember]
        public int? WarnOtherPrescriptionsThreshold { get; set; }
        [DataMember]
        public bool ShowPreliminaryAdmissionScreen { get; set; }
        [DataMember]
        public int AdmissionDischargeAlertTimeoutInDays { get; set; }
        [DataMember]
        public bool SybevelSamstemmingEnabled { get; set; }
        [DataMember]
        public bool AssistantCanPrintResepter { get; set; }
        [DataMember]
        public bool NurseCanPrintResepter { get; set; }
        [DataMember]
        public bool ReadOnlyUsersCanSkrivCave { get; set; }
        [DataMember]
        public bool CanTreatmentsBePaused { get; set; }
        [DataMember]
        public bool EReseptV25 { get; set; }
        [DataMember]
        public bool AllowS15AKMode { get; set; }
        [DataMember]
        public bool IsRfAvailable { get; set; }
        /// <summary>
        /// The only collection member; with no initializer it stays null until a list is assigned
        /// or received, so enumerate it only after a null check.
        /// </summary>
        [DataMember]
        public IList<CodedValue> StoredForms { get; set; }
        [DataMember]
        public bool FetchFullHierarchyForPrescriptionView { get; set; }
        [DataMember]
        public bool OverrideEpjOrganizationForPrescriptionView { get; set; }
        [DataMember]
        public bool RememberPrescriptionType { get; set; }
        [DataMember]
        public bool IsPatientXxxIdRequired { get; set; }
        [DataMember]
        public int RfCompressionThreshold { get; set; }
        [DataMember]
        public bool ShowWholeLibOperationsInSamstemming { get; set; }
        [DataMember]
        public bool ShowAdmissionInfoOnPatientBanner { get; set; }
        [DataMember]
        public bool RunEpjApiWebService { get; set; }
        /// <summary>
        /// Like the other string members in this type, this is null unless it is set.
        /// </summary>
        [DataMember]
        public string EpjApiWebServiceName { get; set; }
        [DataMember]
        public bool EpjApiWebServiceOutsideAccessible { get; set; }
        [DataMember]
        public bool EpjApiWebServiceIsSecure { get; set; }
        [DataMember]
        public bool AllowKJLookupWithoutAskingForConsent { get; set; }
        /// <summary>
        /// A plain int with no bound enforced here, so 0 or a negative interval passes through
        /// unchanged.
        /// </summary>
        [DataMember]
        public int FullKjLookupMonthInterval { get; set; }
        [DataMember]
        public string LegemiddelgjennomgangInfoLink { get; set; }
        [DataMember]
        public bool AllowLocalEditOnImport { get; set; }
        [DataMember]
        public string HelseIdRedirectUrl { get; set; }
        [DataMember]
        public string HelseIdAuthority { get; set; }
        [DataMember]
        public string HelseIdUserScope { get; set; }
        [DataMember]
        public string HelseIdClientConfigurationScope { get; set; }
        [DataMember]
        public int PatientDischargeTimeout { get; set; }
        /// <summary>Minutes after which the RF status from the last M9.5 lookup counts as stale; 0 or less: never.</summary>
        [DataMember]
        public int M95TimeoutMinutes { get; set; }
        /// <summary>Whether the patient's consent to RF lookups is registered for a chosen period (C08).</summary>
        [DataMember]
        public bool UseTimeLimitedRfLookupConsent { get; set; }
        /// <summary>Whether medication warnings must be handled before the PLL is sent.</summary>
        [DataMember]
        public bool HandlingWarningsIsRequiredBeforeSendingPll { get; set; }
        /// <summary>
        /// The reminder flag sits beside the four supplier text fields, but nothing here requires
        /// those fields to be filled when it is true.
        /// </summary>
        [DataMember]
        public bool OperationSupplierShowReminderWhenMissing { get; set; }
        [DataMember]
        public string OperationSupplierName { get; set; }
        [DataMember]
        public string OperationSupplierContact { get; set; }
        [DataMember]
        public string OperationSupplierPhone { get; set; }
        [DataMember]
        public string OperationSupplierEmail { get; set; }
        [DataMember]
        public string KjApprovalEndpoint { get; set; }
        [DataMember]
        public string HelfoWebPortalUrl { get; set; }
        [DataMember]
        public bool ShowStructuredDosingTabByDefault { get; set; }
        [DataMember]
        public string PllLinkText { get; set; }
        [DataMember]
        public bool PllRegistrationOffer { get; set; }
        [DataMember]
        public bool FilterItemsNoLongerInRf { get; set; }
        [DataMember]
        public bool IgnorePllCave { get; set; }
    }
}
