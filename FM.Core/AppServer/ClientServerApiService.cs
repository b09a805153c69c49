/*
 * Hosts the server's client-server WCF contracts on one net.tcp base address and advertises this
 * server to the others. Start reads the computer name and the API port, opens every contract
 * through the inherited StartService, and only then hands "host:port" to the system servers list,
 * which keeps that entry updated until Stop calls StopUpdatingEntry after base.Stop. State goes
 * Initializing to Started, or to Error when any step throws, in which case the exception message
 * is recorded and the exception rethrown. Stop sets State to Stopped.
 */
using System;
using System.Collections.Generic;
using FM.Common.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Core.Framework;
using FM.Common;

namespace FM.Core.AppServer
{
  /// <summary>
  /// The IService members are fixed values except State and the two error messages, which change
  /// only inside Start and Stop.
  /// </summary>
  public class ClientServerApiService : WcfServiceBase, IService
  {
    /// <summary>
    /// Source of the port that the hosts listen on and that is published with the machine name.
    /// </summary>
    private readonly IServerRegistryProvider serverRegistryProvider;

    /// <summary>
    /// StartUpdatingEntry and StopUpdatingEntry are called as a pair: the first in Start, the
    /// second in Stop.
    /// </summary>
    private readonly ISystemServersList systemServersList;

    /// <summary>
    /// Supplies only the computer name used in the published entry, never the listening address.
    /// </summary>
    private readonly IResolveHostName resolveHostName;

    public IEnumerable<ServerRole> SupportedRoles => ServerRoles.MasterAndSlave;

    public ServiceState State { get; private set; }

    public bool CanRunWithoutConfiguration => false;

    public int Priority => 1;

    public string Name => "FM client-server communication";

    public string PreviousErrorMessage { get; private set; }

    /// <summary>
    /// Starts as null, so the first error leaves PreviousErrorMessage null.
    /// </summary>
    private string errorMessage;
    /// <summary>
    /// Each assignment moves the old message into PreviousErrorMessage, so the last two errors stay
    /// visible.
    /// </summary>
    public string ErrorMessage
    {
      get => errorMessage;
      private set
      {
        // The copy must come before the overwrite; with errors "A" then "B", ErrorMessage ends as
        // "B" and PreviousErrorMessage as "A".
        PreviousErrorMessage = errorMessage;
        errorMessage = value;
      }
    }

    /// <summary>
    /// Only stores the dependencies and passes the locator to the base; nothing is opened or
    /// published until Start.
    /// </summary>
    public ClientServerApiService(
      IServiceLocator serviceLocator,
      IServerRegistryProvider serverRegistryProvider,
      ISystemServersList systemServersList,
      IResolveHostName resolveHostName)
      : base(serviceLocator)
    {
      this.serverRegistryProvider = serverRegistryProvider;
      this.resolveHostName = resolveHostName;
      this.systemServersList = systemServersList;
    }

    public override void Start()
    {
      // Set before the try block, so a failure while reading the host name or port still ends in
      // the Error state.
      State = ServiceState.Initializing;

      try
      {
        var hostName = resolveHostName.ComputerName;
        // Read on every Start rather than stored by the constructor.
        var port = serverRegistryProvider.ApiServicePort;
        // Listens on localhost, while the published entry below uses the machine name so other
        // servers can reach it.
        var uri = new Uri("net.tcp://localhost:" + port + "/");
        // A throw from any StartService call jumps to the catch block, so the entry below is not
        // published and State never becomes Started.
        StartWcfServices(uri);

        // Published only after every host opened, so a server is never listed before its services
        // accept calls.
        systemServersList.StartUpdatingEntry(hostName + ":" + port);
        // Set only after both the hosts and the published entry are in place.
        State = ServiceState.Started;
      }
      catch (Exception e)
      {
        State = ServiceState.Error;
        // Goes through the setter, which shifts the earlier message into PreviousErrorMessage.
        ErrorMessage = e.Message;
        // A bare throw rethrows the same exception with its original stack trace, so the caller
        // still sees the failure after the state is recorded.
        throw;
      }
    }

    /// <summary>
    /// All contracts share one base address; WcfRequestService is hosted three times, once per
    /// request contract.
    /// </summary>
    private void StartWcfServices(Uri uri)
    {
      // Each call pairs an implementation class with the contract it is exposed under; the same
      // class may appear with several contracts.
      StartService<WcfImportService, IWcfImportService>(uri);
      StartService<WcfRequestService, IWcfAnonymousRequestService>(uri);
      StartService<WcfRequestService, IWcfAdminRequestService>(uri);
      StartService<WcfRequestService, IWcfRequestService>(uri);
      StartService<WcfM95Sender, IWcfM95Sender>(uri);
      StartService<WcfM911Sender, IWcfM911Sender>(uri);      
      StartService<WcfM97Sender, IWcfM97Sender>(uri);
      StartService<WcfKjernejournalSender, IWcfKjernejournalSender>(uri);
      StartService<WcfCombinedQuerySender, IWcfCombineQueriesSender>(uri);
      StartService<WcfPatientHistoryService, IWcfPatientHistoryService>(uri); 
      StartService<WcfMessageSenderService, IWcfMessageSenderService>(uri);      
      StartService<WcfMarkM25GeneralCommentAsRead, IWcfMarkM25GeneralCommentAsRead>(uri);
      // The contracts the client's proxies call directly (each on its own endpoint) and a class of the
      // server implements.
      StartService<WcfAddressRegisterService, IWcfAddressRegisterService>(uri);
      // WcfKortdoseService is hosted again further down under IWcfKortdoseService, so one class
      // serves both an admin and a regular contract.
      StartService<WcfKortdoseService, IWcfAdminKortdoseService>(uri);
      StartService<WcfAkJournalService, IWcfAkJournalService>(uri);
      StartService<WcfAnonymousConfigurationService, IWcfAnonymousConfigurationService>(uri);
      StartService<WcfAnonymousLoggingService, IWcfAnonymousLoggingService>(uri);
      StartService<WcfAnonymousOrganizationService, IWcfAnonymousOrganizationService>(uri);
      StartService<WcfAnonymousVibService, IWcfAnonymousVibService>(uri);
      StartService<WcfCaveService, IWcfCaveService>(uri);
      StartService<WcfApplicationService, IWcfApplicationService>(uri);
      StartService<WcfConfigurationWizardService, IWcfConfigurationWizardService>(uri);
      StartService<WcfCodingSystemService, IWcfCodingSystemService>(uri);
      StartService<WcfDatabaseMergeService, IWcfDatabaseMergeService>(uri);
      StartService<WcfDynamicReportsService, IWcfDynamicReportsService>(uri);
      StartService<WcfConfigurationService, IWcfConfigurationService>(uri);
      // The contract is named with its full namespace, as with a few others below, which picks the
      // interface by namespace rather than by the using directives.
      StartService<WcfExportService, FM.Common.ClientServerApi.Admin.IWcfExportService>(uri);
      StartService<WcfFestUpdateService, FM.Common.ClientServerApi.IWcfFestUpdateService>(uri);
      StartService<WcfFreeTextMedicationService, IWcfFreeTextMedicationService>(uri);
      StartService<WcfGenericAdminService, IWcfGenericAdminService>(uri);
      StartService<WcfHpRegistryService, IWcfHpRegistryService>(uri);
      StartService<WcfInboxService, IWcfInboxService>(uri);
      StartService<WcfInstitutionService, IWcfInstitutionService>(uri);
      StartService<WcfKortdoseService, IWcfKortdoseService>(uri);
      StartService<WcfLibCommentService, IWcfLibCommentService>(uri);
      StartService<WcfLibHistoryService, IWcfLibHistoryService>(uri);
      StartService<WcfLoggingService, FM.Common.ClientServerApi.IWcfLoggingService>(uri);
      StartService<WcfM95PeriodsService, IWcfM95PeriodsService>(uri);
      StartService<WcfMappingService, IWcfMappingService>(uri);
      StartService<WcfMedicationReviewService, IWcfMedicationReviewService>(uri);
      StartService<WcfMedicationSearchService, IWcfMedicationSearchService>(uri);
      StartService<WcfMedicationService, IWcfMedicationService>(uri);
      StartService<WcfMessageProcesserService, IWcfMessageProcesserService>(uri);
      // This contract comes from a namespace with no using directive in this file, so it has to be
      // fully qualified.
      StartService<WcfMessageReprocessService, VALMEBEX.Common.ClientServerApi.IWcfMessageReprocessService>(uri);
      StartService<WcfMessageRequestService, IWcfMessageRequestService>(uri);
      StartService<WcfNewEpjApiService, IWcfNewEpjApiService>(uri);
      StartService<WcfOperationSupplierService, IWcfOperationSupplierService>(uri);
      StartService<WcfOpioidLinkService, IWcfOpioidLinkService>(uri);
      StartService<WcfOrganizationHierarchyService, IWcfOrganizationHierarchyService>(uri);
      StartService<WcfOrganizationUpdateService, IWcfOrganizationUpdateService>(uri);
      StartService<WcfPatientLoggingService, IWcfPatientLoggingService>(uri);
      StartService<WcfPatientDischargeService, IWcfPatientDischargeService>(uri);
      StartService<WcfPatientMergeService, IWcfPatientMergeService>(uri);
      StartService<WcfPatientService, IWcfPatientService>(uri);
      StartService<WcfPreparationService, IWcfPreparationService>(uri);
      StartService<WcfPrescriptionAuditTrailService, IWcfPrescriptionAuditTrailService>(uri);
      StartService<WcfPrescriptionProtocolService, IWcfPrescriptionProtocolService>(uri);
      StartService<WcfPrescriptionTemplateService, IWcfPrescriptionTemplateService>(uri);
      StartService<WcfPrintService, IWcfPrintService>(uri);
      StartService<WcfProcessSamstemming, IWcfProcessSamstemming>(uri);
      StartService<WcfProductTreeService, IWcfProductTreeService>(uri);
      StartService<WcfRateService, IWcfRateService>(uri);
      StartService<WcfRefusjonService, IWcfRefusjonService>(uri);
      StartService<WcfRfService, IWcfRfService>(uri);
      StartService<WcfShipmentLocationService, IWcfShipmentLocationService>(uri);
      StartService<WcfSlvWarningService, IWcfSlvWarningService>(uri);
      StartService<WcfSybevelService, IWcfSybevelService>(uri);
      StartService<WcfUsageLogService, IWcfUsageLogService>(uri);
      StartService<WcfUserService, IWcfUserService>(uri);
      StartService<WcfVibService, IWcfVibService>(uri);
      StartService<WcfWarningService, IWcfWarningService>(uri);
    }

    /// <summary>
    /// Closes the opened hosts and stops publishing the address.
    /// </summary>
    public override void Stop()
    {
      // Runs first; if it throws, the entry keeps being updated and State does not become Stopped,
      // because the lines below are skipped.
      base.Stop();

      // Ends the updating started by Start, after the hosts have been handled by base.Stop.
      systemServersList.StopUpdatingEntry();

      // Set last, only after both shutdown steps have returned.
      State = ServiceState.Stopped;
    }
  }
}
