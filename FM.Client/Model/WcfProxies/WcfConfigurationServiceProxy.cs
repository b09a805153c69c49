namespace FM.Client.Model.WcfProxies
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    using FM.Client.Framework.Wcf;
    using FM.Common.ClientServerApi;
    using FM.Common.ClientServerApi.Admin;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

    /// <summary>
    /// Proxy for accessing a remote instance of IWcfConfigurationService.
    /// </summary>
    public class WcfConfigurationServiceProxy : WcfServiceProxy<IWcfConfigurationService>, IWcfConfigurationService
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WcfConfigurationServiceProxy"/> class.
        /// </summary>
        /// <param name="serviceLocator">Provides access to the otherwise global services.</param>
        public WcfConfigurationServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        #endregion

        #region Methods accessible through the proxy (IWcfConfigurationService interface)

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool DraftPrescriptionsRequireApproval()
        {
            // This class holds no fields, so no setting is cached here. Each call goes through
            // Execute and asks the service again, so callers that read a flag often should keep
            // the result themselves.
            return this.Execute(x => x.DraftPrescriptionsRequireApproval());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool WarnReimbursementCodeMismatch()
        {
            // The flag comes from server-side configuration. The client cannot change it through
            // this proxy, because the interface shown exposes reads only, apart from the supplier
            // warning timestamp.
            return this.Execute(x => x.WarnReimbursementCodeMismatch());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool ForceReasonForStopPrescription()
        {
            // This flag is passed through unchanged. Any rule that a stop must carry a reason has
            // to be enforced by the caller, since this proxy only reports the setting.
            return this.Execute(x => x.ForceReasonForStopPrescription());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool IsCaveEditingEnabled()
        {
            // This flag is read on every call. A screen that checks it once at load will not see a
            // later configuration change until it asks again.
            return this.Execute(x => x.IsCaveEditingEnabled());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool SendNotificationsToDoctors()
        {
            // The boolean is returned exactly as the service gives it, with no default applied
            // here. If the call fails, the exception from Execute reaches the caller instead of a
            // false value.
            return this.Execute(x => x.SendNotificationsToDoctors());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool RequireReasonForChange()
        {
            // This flag is passed through like the others. Whether a change is rejected without a
            // reason is decided outside this proxy.
            return this.Execute(x => x.RequireReasonForChange());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>The admin dashboard data.</returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public AdminDashboardData GetAdminDashboard()
        {
            // This returns a whole data object rather than a flag. A null result, if the service
            // gives one, is passed through without a check.
            return this.Execute(x => x.GetAdminDashboard());
        }

        /// <summary>
        /// Gets a value indicating whether the client should allow the user to exit while messages are sending.
        /// </summary>
        /// <returns>A value indicating whether the client should allow the user to exit while messages are sending.</returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool AllowExitWhileSending()
        {
            // The answer is only as current as the moment it was fetched. It should be asked for
            // when the user tries to exit, not kept from startup.
            return this.Execute(x => x.AllowExitWhileSending());
        }

        /// <summary>
        /// Determines whether patient optional fields can be edited.
        /// </summary>
        /// <returns>True if patient optional fields can be edited, false if read only.</returns>
        /// <exception cref="TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool PatientPloEditingEnabled()
        {
            // The returned value decides between editable and read only for optional patient
            // fields. This proxy adds no fallback if the call throws.
            return this.Execute(x => x.PatientPloEditingEnabled());
        }

        /// <summary>
        /// Gets the timeout for open Samstemming.
        /// </summary>
        /// <returns>The timeout for open Samstemming.</returns>
        public int OpenSamstemmingTimeout()
        {
            // The unit of this timeout is not fixed by this proxy. The integer is handed over
            // unchanged, so the caller must apply the unit the service uses.
            return this.Execute(x => x.OpenSamstemmingTimeout());
        }

        /// <summary>
        /// Determines whether clearing of the clipboard is enabled.
        /// </summary>
        /// <returns>True if clearing of the clipboard is enabled, false otherwise.</returns>
        public bool ClipboardClearingEnabled()
        {
            // This flag is read on each call and is not cached.
            return this.Execute(x => x.ClipboardClearingEnabled());
        }

        /// <summary>
        /// Gets the limit after which FM will show a warning when a user is about to create a new prescription.
        /// This is used to alert the user that the patient already has a large number of active prescriptions, and he should probably have a look at an
        /// overview to avoid drug incompatibility issues.
        /// </summary>
        /// <returns>A positive value if the feature is enabled or null otherwise.</returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public int? WarnOtherPrescriptionsThreshold()
        {
            // A null result means the warning feature is turned off. Callers must test HasValue
            // before comparing, because a lifted comparison with null is always false in C#.
            return this.Execute(x => x.WarnOtherPrescriptionsThreshold());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool ShowPreliminaryAdmissionScreen()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.ShowPreliminaryAdmissionScreen());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService" /> accessible through the proxy.
        /// </summary>
        /// <returns>The admission and discharge alert timeout in days.</returns>
        /// <exception cref="TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public int AdmissionDischargeAlertTimeoutInDays()
        {
            // The value is a whole number of days. Example: a value of 3 compared against an
            // admission 4 days old is past the limit.
            return this.Execute(x => x.AdmissionDischargeAlertTimeoutInDays());
        }

        /// <summary>
        /// Determines whether e-Resept v25 is active or not.
        /// </summary>
        /// <returns>A value indicating whether e-Resept v25 is active or inactive.</returns>
        public bool EReseptV25()
        {
            // Unlike most members, this one calls Execute without "this.". The behaviour is the
            // same, because Execute is an inherited instance method.
            return Execute(x => x.EReseptV25());
        }

        /// <summary>
        /// Determines whether Sybevel samstemming is enabled or not.
        /// </summary>
        /// <returns>A value indicating whether Sybevel samstemming is enabled.</returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool SybevelSamstemmingEnabled()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.SybevelSamstemmingEnabled());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool AssistantCanPrintResepter()
        {
            // This setting is separate from NurseCanPrintResepter. Each role has its own setting,
            // and neither implies the other.
            return this.Execute(x => x.AssistantCanPrintResepter());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool NurseCanPrintResepter()
        {
            // This setting is separate from AssistantCanPrintResepter.
            return this.Execute(x => x.NurseCanPrintResepter());
        }

        /// <summary>
        /// Gets all of the configuration parameters.
        /// </summary>
        /// <returns>The configuration parameters.</returns>
        public ConfigurationParameters GetAllConfigurationParameters()
        {
            // This returns every parameter in one call. It may be used in place of many
            // single-flag calls, each of which would otherwise go through Execute.
            return this.Execute(x => x.GetAllConfigurationParameters());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool ReadOnlyUsersCanSkrivCave()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.ReadOnlyUsersCanSkrivCave());
        }

        /// <summary>
        /// Determines whether treatments can be paused.
        /// </summary>
        /// <returns>A value indicating whether pausing treatments are allowed.</returns>
        public bool CanTreatmentsBePaused()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.CanTreatmentsBePaused());
        }
        
        /// <summary>
        /// Gets the stored forms.
        /// </summary>
        /// <returns>The stored forms.</returns>
        public IList<CodedValue> StoredForms()
        {
            // The list is passed through as received. An empty list and a null result are not told
            // apart here.
            return this.Execute(x => x.StoredForms());
        }

        /// <summary>
        /// Determines whether the full hierarchy should be fetched for the prescription view.
        /// </summary>
        /// <returns>A value indicating whether the full hierarchy should be fetched for the prescription view.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool FetchFullHierarchyForPrescriptionView()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.FetchFullHierarchyForPrescriptionView());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService"/> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public bool IsPatientXxxIdRequired()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.IsPatientXxxIdRequired());
        }

        /// <summary>
        /// Method of <see cref="IWcfConfigurationService" /> accessible through the proxy.
        /// </summary>
        /// <returns>
        /// True if the method should be accessible from the <see cref="WcfConfigurationServiceProxy" />; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException" />.</exception>
        public bool AllowS15AKMode()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.AllowS15AKMode());
        }

        /// <summary>
        /// Gets the installation type for the local organization.
        /// </summary>
        /// <returns>The installation type.</returns>
        public InstallationType LocalOrganizationInstallationType()
        {
            // This returns an enum value from the service. Because the caller's enum type must
            // match the service's contract, adding a member on one side alone can break
            // deserialization.
            return this.Execute(x => x.LocalOrganizationInstallationType());
        }

        /// <summary>
        /// Returns a value determining whether the local organization uses hospital prescription routines.
        /// </summary>
        /// <returns>A value indicating whether the local organization is a "hospital"; used to determine which
        /// prescription routes to show.</returns>
        public bool LocalOrganizationIsHospital()
        {
            // This flag is fetched independently of LocalOrganizationIsPlo and
            // LocalOrganizationIsDentist. Nothing here ensures that at most one of them is true.
            return this.Execute(x => x.LocalOrganizationIsHospital());
        }

        /// <summary>
        /// Returns a value determining whether the local organization uses PLO prescription routines.
        /// </summary>
        /// <returns>A value indicating whether the local organization is a "ordinary"; used to determine which
        /// prescription routes to show.</returns>
        public bool LocalOrganizationIsPlo()
        {
            // See LocalOrganizationIsHospital: the organization flags are separate calls and are
            // not checked against each other.
            return this.Execute(x => x.LocalOrganizationIsPlo());
        }

        /// <summary>
        /// Returns a value determining whether the local organization is a dentist.
        /// </summary>
        /// <returns>A value indicating whether the local organization is a dentist.</returns>
        public bool LocalOrganizationIsDentist()
        {
            // This is one of the separately fetched organization flags.
            return this.Execute(x => x.LocalOrganizationIsDentist());
        }

        /// <summary>
        /// Returns a value determining if the client should remember last used prescription type (e.g. egenmedisinering)
        /// per employee, or if all types should be shown.
        /// </summary>
        /// <returns>A value indicating if client should remember last used prescription type per employee.</returns>
        public bool RememberPrescriptionType()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.RememberPrescriptionType());
        }

        /// <summary>
        /// Returns a value indicating whether or not the EPJ organization should be overridden when finding an employee for 
        /// the purpose of showing prescriptions.
        /// </summary>
        /// <returns>A value indicating whether or not to override the EPJ organization.</returns>
        public bool OverrideEpjOrganizationForPrescriptionView()
        {
            // This flag is passed through unchanged from the service.
            return this.Execute(x => x.OverrideEpjOrganizationForPrescriptionView());
        }

        /// <summary>
        /// Gets the last time the operation supplier warning was shown to the user.
        /// </summary>
        /// <returns>The last time the operation supplier warning was shown to the user.</returns>
        public DateTime? LastTimeOperationSupplierWarningWasShowed()
        {
            // A null result is possible and should be read as the warning never having been
            // recorded. Callers must handle it before comparing dates.
            return Execute(x => x.LastTimeOperationSupplierWarningWasShowed());
        }

        /// <summary>
        /// Updates the time when the operation supplier warning was last shown.
        /// </summary>
        public void UpdateLastTimeOperationSupplierWarningWasShowed()
        {
            // This is the only write in this proxy. It takes no time argument, so the timestamp
            // stored is whatever the service side chooses, not the client clock.
            Execute(x => x.UpdateLastTimeOperationSupplierWarningWasShowed());
        }

        /// <summary>
        /// Gets the latest FM update date.
        /// </summary>
        /// <returns>The last update date.</returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public DateTime? GetFMLastUpdateDate()
        {
            // A null result is passed through when no update date is known.
            return this.Execute(x => x.GetFMLastUpdateDate());
        }

        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        /// <returns>The resulting configuration data object.</returns>
        /// <exception cref="T:System.TimeoutException">The service operation timed out.</exception>
        /// <exception cref="T:System.ServiceModel.CommunicationException">There is a problem with the XML in the body of the message.</exception>
        /// <exception cref="T:System.ServiceModel.FaultException">An error occurred when processing the message. This exception is used for SOAP faults defined as <see cref="T:System.ServiceModel.FaultException"/>.</exception>
        public ConfigurationData GetConfig()
        {
            // This returns a data object unchanged.
            return this.Execute(x => x.GetConfig());
        }

        /// <summary>
        /// Tests the Rf connection.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="dnsId">The dns.</param>
        /// <param name="rfCert">The Rf cert.</param>
        /// <param name="institution">The chosen test institution.</param>
        /// <param name="message">The message to send in the test.</param>
        /// <param name="testAsync">Determines whether the test should be asynchronous or not.</param>
        /// <returns>The test connection result.</returns>
        public ITestConnectionResult TestRfConnection(string url, string dnsId, string rfCert, Institution institution, XElement message, bool testAsync)
        {
            // All arguments go to the service as given, with no validation here. An empty url or
            // certificate string is left for the service to reject.
            return this.Execute(x => x.TestRfConnection(url, dnsId, rfCert, institution, message, testAsync));
        }

        /// <summary>
        /// Generates the unsigned test message.
        /// </summary>
        /// <param name="institution">The test institution.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="testAsync">Determines whether the test should be asynchronous or not.</param>
        /// <returns>The unsigned test message.</returns>
        public XElement GenerateUnsignedTestMessage(Institution institution, User sender, bool testAsync)
        {
            // The message is returned unsigned. Signing, if needed, must happen before it is
            // passed to TestRfConnection.
            return this.Execute(x => x.GenerateUnsignedTestMessage(institution, sender, testAsync));
        }

        /// <summary>
        /// Checks for a reply to an asynchronous message.
        /// </summary>
        /// <param name="originalMessageId">The original message id.</param>
        /// <returns>The time of the reply, if any.</returns>
        public DateTime? CheckForAsyncMessageReply(string originalMessageId)
        {
            // A null result means no reply has been seen yet, not that the call failed. A failed
            // call throws from Execute instead. Callers may need to poll.
            return this.Execute(x => x.CheckForAsyncMessageReply(originalMessageId));
        }

        /// <summary>
        /// This flag is passed through unchanged from the service, like the other setting reads.
        /// </summary>
        public bool ShowStructuredDosingTabByDefault()
        {
            return this.Execute(x => x.ShowStructuredDosingTabByDefault());
        }
        #endregion
    }
}
