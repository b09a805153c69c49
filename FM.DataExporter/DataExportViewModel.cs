/*
 * Drives a two-stage WPF window. In the first stage the user picks an installation and signs in;
 * in the second the user picks an empty export folder and an encryption certificate, then starts
 * an export. SetClientMode switches between the stages: the constructor enters sign-in, and a
 * successful DoLogin enters export. Property setters feed two gates. SetCanDoLogin computes
 * CanSign from the user name, the password and the connection string chosen through
 * SelectedInstallation. SetCanExport computes CanExport from the folder, the certificate, an
 * optional duplicate-patient check and IsExporting. DoExport stops the installation's Windows
 * service through ServiceManager, then hands the connection string to the export manager, whose
 * callback clears IsExporting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Reflection;
using FM.DataExporter.ExportLogic;
using FM.DataExporter.Framework;
using System.Windows.Controls;

using FM.DataExporter.Certificates;
using FM.DataExporter.Authentication;

namespace FM.DataExporter
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Every bindable property stores its value through SetProperty so bound controls see changes.
    /// Several setters ignore its result and rerun a gate even when the value did not change.
    /// </summary>
    public class DataExportViewModel : ViewModelBase
    {
        /// <summary>
        /// Window titles for the two stages; SetClientMode appends RunningVersion in parentheses.
        /// </summary>
        private static readonly string AuthenticationTitle = "Autentiserer bruker";
        private static readonly string ExportDataTitle = "Forskrivningsmodul";
        private readonly IUserAuthentication authenticator;
        private readonly IHandleEncryption encryptionHandler;
        private readonly IManageExport exportManager;
        private readonly IExportDataRegistryProvider registryProvider;
        private readonly IDatabaseExportConfiguration dbConfiguration;
        private readonly IMonitorServerHeartBeats heartBeatMonitor;
        private readonly IReportsPrintoutExport reportsPrintout;
        private readonly ICheckDuplicatePatients duplicatePatientChecker;
        private readonly IHandleDrafts draftHandler;

        /// <summary>
        /// The Data of this item is used both as the key into installationToConnectionStringInfo
        /// and as the Windows service name passed to ServiceManager.
        /// </summary>
        private HelperClasses.ComboBoxDataItem<string> selectedInstallation;
        private Visibility authenticationVisibility;
        private Visibility exportDataVisibility;
        private Visibility installationsVisibility;
        private Visibility loginErrorMessageVisibility;
        private Visibility errorMessageVisibility;

        private string userName;
        private string password;
        private bool canExport;
        private string canExportTooltip;
        private bool canSign;
        private string loginErrorMessage;
        private string errorMessage;
        private string exportPath;
        private string exportMessage;
        private bool isExporting;
        private ObservableCollection<CertificateWrapper> availableCertificates;
        /// <summary>
        /// Set by the SelectedCertificate setter when a certificate cannot be used, and cleared
        /// only by an accepted or a null selection; while it is set, SetCanExport blocks export and
        /// reports it.
        /// </summary>
        private string certificateError;
        private CertificateWrapper selectedCertificate;
        private bool excludeMessageExport;

        /// <summary>
        /// Collapsed unless a test flag appears on the command line, as handled in
        /// ProcessInputArguments.
        /// </summary>
        private Visibility runWithTestsVisibility = Visibility.Collapsed;
        private bool runWithTests;
        /// <summary>
        /// Maps installation name to connection string. It is read from the registry provider each
        /// time the sign-in stage is entered, and GetInstallations builds the combo box items from
        /// it.
        /// </summary>
        private Dictionary<string, string> installationToConnectionStringInfo;
        /// <summary>
        /// Empty when no usable installation is selected. CanSign, CheckExternalHosts,
        /// CheckDraftPrescriptions and DoExport all treat a blank value as not allowed or nothing
        /// to do.
        /// </summary>
        private string ConnectionString;

        /// <summary>
        /// Entry assembly version, or "Unknown" when none can be read; shown in both window titles.
        /// </summary>
        public string RunningVersion;

        /// <summary>
        /// Auto property, so replacing the collection raises no PropertyChanged.
        /// </summary>
        public ObservableCollection<HelperClasses.ComboBoxDataItem<string>> Installations { get; private set; }

        public HelperClasses.ComboBoxDataItem<string> SelectedInstallation
        {
            get { return this.selectedInstallation; }
            set
            {
                this.SetProperty(ref this.selectedInstallation, value);

                // The connection string is left empty for a null item, for an item with Data "0"
                // and a blank Display, or for an installation whose service version differs from
                // this application. The version check runs only when the first two tests fail, and
                // it shows its own message box on a mismatch.
                if (value == null || value.Data == "0" && String.IsNullOrWhiteSpace(value.Display) ||
                    !ServiceManager.ServiceHasSameVersionAsExecutingAssembly(value.Data))
                {
                    this.ConnectionString = String.Empty;
                }
                else
                {
                    // Data must be a key of the registry map. The same connection string is pushed
                    // into the database configuration so later database work uses this
                    // installation.
                    this.ConnectionString = this.installationToConnectionStringInfo[value.Data];
                    this.dbConfiguration.OverrideRegistryConnectionString(this.ConnectionString);
                }

                // Runs on every assignment, even an unchanged one, so CanSign always follows the
                // current connection string.
                this.SetCanDoLogin();
            }
        }

        /// <summary>
        /// The setter is private, so only SetClientMode switches between the two stage panels.
        /// </summary>
        public Visibility AuthenticationVisibility
        {
            get
            {
                return this.authenticationVisibility;
            }
            private set
            {
                this.SetProperty(ref this.authenticationVisibility, value);
            }
        }

        public Visibility ExportDataVisibility
        {
            get
            {
                return this.exportDataVisibility;
            }
            private set
            {
                this.SetProperty(ref this.exportDataVisibility, value);
            }
        }

        public Visibility InstallationsVisibility
        {
            get
            {
                return this.installationsVisibility;
            }
            set
            {
                this.SetProperty(ref this.installationsVisibility, value);
            }
        }

        public Visibility LoginErrorMessageVisibility
        {
            get
            {
                return this.loginErrorMessageVisibility;
            }
            set
            {
                this.SetProperty(ref this.loginErrorMessageVisibility, value);
            }
        }

        public Visibility ErrorMessageVisibility
        {
            get
            {
                return this.errorMessageVisibility;
            }
            set
            {
                this.SetProperty(ref this.errorMessageVisibility, value);
            }
        }

        public string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.SetProperty(ref this.userName, value);
                // Re-evaluates CanSign; the Password setter does the same.
                this.SetCanDoLogin();
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.SetProperty(ref this.password, value);
                this.SetCanDoLogin();
            }
        }

        /// <summary>
        /// The setter is public, but SetCanExport overwrites the value each time it recomputes the
        /// gate.
        /// </summary>
        public bool CanExport
        {
            get
            {
                return this.canExport;
            }
            set
            {
                this.SetProperty(ref this.canExport, value);
            }
        }

        public string CanExportTooltip
        {
            get
            {
                return this.canExportTooltip;
            }
            set
            {
                this.SetProperty(ref this.canExportTooltip, value);
            }
        }

        public bool CanSign
        {
            get
            {
                return this.canSign;
            }
            set
            {
                this.SetProperty(ref this.canSign, value);
            }
        }

        public string LoginErrorMessage
        {
            get
            {
                return this.loginErrorMessage;
            }
            set
            {
                this.SetProperty(ref this.loginErrorMessage, value);
            }
        }

        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
            set
            {
                this.SetProperty(ref this.errorMessage, value);
            }
        }

        public string ExportPath
        {
            get
            {
                return this.exportPath;
            }
            set
            {
                this.SetProperty(ref this.exportPath, value);
                // A new folder invalidates the earlier validation, so the gate is recomputed
                // without the duplicate-patient check.
                this.SetCanExport(false);
            }
        }

        public string ExportMessage
        {
            get
            {
                return this.exportMessage;
            }
            set
            {
                this.SetProperty(ref this.exportMessage, value);
            }
        }

        public bool IsExporting
        {
            get
            {
                return this.isExporting;
            }
            set
            {
                this.SetProperty(ref this.isExporting, value);
                // SetCanExport ANDs CanExport with !IsExporting. Setting this true therefore
                // disables export, and setting it false lets the gate reopen if every other check
                // holds.
                this.SetCanExport(false);
            }
        }

        public ObservableCollection<CertificateWrapper> AvailableCertificates
        {
            get { return this.availableCertificates; }
            set { this.SetProperty(ref this.availableCertificates, value); }
        }

        public CertificateWrapper SelectedCertificate
        {
            get { return this.selectedCertificate; }
            set
            {
                try
                {
                    // A null selection is accepted without calling the encryption handler. Any
                    // other certificate is stored only if the handler accepts its thumbprint.
                    if (value == null || this.encryptionHandler.SetCryptographicCertificate(value.Certificate?.Thumbprint))
                    {
                        this.certificateError = null;
                        this.SetProperty(ref this.selectedCertificate, value);
                    }
                    else
                    {
                        // On rejection the previous selection stays in place and only the error
                        // text is recorded; SetCanExport reports it below.
                        this.certificateError = "Could not load certificate or find usable or proper keys on certification for encryption";
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the handler becomes the same blocking error instead of
                    // escaping the setter.
                    this.certificateError = ex.Message;
                }

                // Runs whether or not the certificate was accepted, so an error shows up at once.
                this.SetCanExport(false);
            }
        }

        public bool ExcludeMessageExport
        {
            get { return this.excludeMessageExport; }
            set
            {
                this.SetProperty(ref this.excludeMessageExport, value);
            }
        }

        public Visibility RunWithTestsVisibility
        {
            get { return this.runWithTestsVisibility; }
            set
            {
                this.SetProperty(ref this.runWithTestsVisibility, value);
            }
        }

        public bool RunWithTests
        {
            get { return this.runWithTests; }
            set
            {
                this.SetProperty(ref this.runWithTests, value);
            }
        }

        /// <summary>
        /// Fixed labels bound by the view. SetCanExport and SetExportMessage also assign several of
        /// them to the tooltip and the export message.
        /// </summary>
        public string SelectInstallationHeading
        {
            get { return "Velg FM installasjon som skal eksporterers"; }
        }

        public string TabHeader
        {
            get { return "Brukernavn og passord"; }
        }

        public string LabelUserName
        {
            get { return "Brukernavn"; }
        }

        public string LabelPassword
        {
            get { return "Passord"; }
        }

        public string LabelPath
        {
            get { return "Eksport til mappe:"; }
        }

        public string LabelCertificate
        {
            get { return "Sertifikat for kryptering"; }
        }

        public string LabelServerWillShutDown
        {
            get { return "Å starte eksporten vil slå av FM-serveren slik at Forskrivningmodul ikke vil være tilgjengelig."; }
        }

        public string LabelServerHasStopped
        {
            get { return "FM-serveren har vært slått av"; }
        }

        public string LabelServerDoesNotExist
        {
            get { return "FM-serveren ble ikke funnet"; }
        }

        public string LabelExportCanHappen
        {
            get { return "Trykk for eksport"; }
        }

        public string LabelExportDisabledNoDir
        {
            get { return "Velg eksport mappe"; }
        }

        public string LabelExportDisabledNoCert
        {
            get { return "Velg sertifikat til kryptering"; }
        }

        public string LabelExportDisabledDuplicatePatients
        {
            get { return "Dupliserte pasienter funnet, se den eksporterte filen for en liste over dupliserte personnummer (DuplisertePasiente.txt)"; }
        }

        public string LabelExportMessages
        {
            get { return "Ekskludere meldinger (M1, M2, ...)"; }
        }

        public string LabelRunWithTests
        {
            get { return "Kjør med tester"; }
        }

        public string ButtonOk
        {
            get { return "OK"; }
        }

        public string ButtonCancel
        {
            get { return "Avbryt"; }
        }

        public string ButtonBrowse
        {
            get { return "Browse..."; }
        }

        public string ButtonInstallCert
        {
            get { return "Installer sertifikat..."; }
        }

        public string ButtonExportData
        {
            get { return "Start eksport"; }
        }

        public string ExportDataHeading
        {
            get { return "Eksporter FM data"; }
        }

        public DataExportViewModel(
            IUserAuthentication authenticator,
            IHandleEncryption encryptionHandler,
            IManageExport exportManager,
            IExportDataRegistryProvider registryProvider,
            IDatabaseExportConfiguration dbConfiguration,
            IMonitorServerHeartBeats heartBeatMonitor,
            IReportsPrintoutExport reportsPrintout,
            ICheckDuplicatePatients duplicatePatientChecker,
            IHandleDrafts draftHandler)
        {
            // Dependencies are stored first because SetClientMode, called last, already uses the
            // registry provider, and through SelectedInstallation the database configuration.
            this.authenticator = authenticator;
            this.encryptionHandler = encryptionHandler;
            this.exportManager = exportManager;
            this.registryProvider = registryProvider;
            this.dbConfiguration = dbConfiguration;
            this.heartBeatMonitor = heartBeatMonitor;
            this.reportsPrintout = reportsPrintout;
            this.duplicatePatientChecker = duplicatePatientChecker;
            this.draftHandler = draftHandler;
            var version = Assembly.GetEntryAssembly()?.GetName()?.Version.ToString();
            // When there is no entry assembly, the null-conditional chain gives null and the title
            // shows Unknown.
            this.RunningVersion = !String.IsNullOrEmpty(version) ? version : "Unknown";
            this.SetClientMode(ClientMode.Authentication);
        }

        /// <summary>
        /// Also called from the constructor, so the property setters and everything they call run
        /// during construction.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214")]
        private void SetClientMode(ClientMode authentication)
        {
            switch (authentication)
            {
                case ClientMode.Authentication:
                    // Must come before GetInstallations, which enumerates this map.
                    installationToConnectionStringInfo = registryProvider?.GetRegistryConnectionStrings();
                    Title = string.Format("{0} ({1})", AuthenticationTitle, RunningVersion);
                    ExportDataVisibility = Visibility.Collapsed;
                    AuthenticationVisibility = Visibility.Visible;
                    Installations = GetInstallations();
                    LoginErrorMessageVisibility = Visibility.Collapsed;
                    // With two or more installations this selects the inserted placeholder, so the
                    // user must choose one. With exactly one, it selects that installation and
                    // runs its version check; with none, it assigns null.
                    SelectedInstallation = Installations.FirstOrDefault();
                    break;
                case ClientMode.ExportData:
                    Title = string.Format("{0} ({1})", ExportDataTitle, RunningVersion);
                    AuthenticationVisibility = Visibility.Collapsed;
                    ExportDataVisibility = Visibility.Visible;
                    // LoadCertificates clears the selected certificate, and SetCanExport then
                    // computes the gate without the duplicate-patient check.
                    this.LoadCertificates();
                    this.SetCanExport(false);

                    this.SetExportMessage();

                    // Runs last so command-line options can set RunWithTests and the database
                    // command timeout for this session.
                    this.ProcessInputArguments();

                    break;
                default:
                    throw new ArgumentOutOfRangeException("authentication", authentication, null);
            }
        }

        public void StopExport()
        {
            // Only asks the export manager to stop and refreshes the server label; IsExporting is
            // not cleared here.
            exportManager.StopExport();
            this.SetExportMessage();
        }

        /// <summary>
        /// This method looks at any additional arguments that may have been passed to this exporter on startup
        /// </summary>
        private void ProcessInputArguments()
        {
            // Arguments are read as a small state machine. A dash argument selects a mode, and
            // each following plain argument is read in that mode until another dash argument
            // appears. For example, "-dbt 120" sets a 120 second timeout, "-dbt x" falls back to
            // 30, "-t on" ticks RunWithTests, and "-t" alone only shows the checkbox.
            InputArgumentMode mode = InputArgumentMode.None;
            RunWithTestsVisibility = Visibility.Collapsed;

            // The first element is the program path; it is ignored because the mode is still None.
            foreach (var argument in Environment.GetCommandLineArgs())
            {
                if (argument.StartsWith("-"))
                {
                    //set the mode to work with the next argument
                    switch (argument.ToLower())
                    {
                        // Flags match case-insensitively because the argument is lowered before
                        // the switch.
                        case "-t":
                        case "-test":
                        case "-tests":
                        case "-testing":
                            mode = InputArgumentMode.RunWithTests;
                            RunWithTestsVisibility = Visibility.Visible;
                            continue;
                        case "-dbt":
                        case "-dbcto":
                        case "-dbcommandtimeout":
                            mode = InputArgumentMode.CommandTimeout;
                            continue; //Skip to the next argument
                        default:
                            // An unknown flag resets the mode, so the plain arguments after it are
                            // skipped.
                            mode = InputArgumentMode.None;
                            continue;
                    }
                }

                if (mode == InputArgumentMode.CommandTimeout)
                {
                    int commandTimeout;
                    this.dbConfiguration.CommandTimeout = int.TryParse(argument, out commandTimeout) ? commandTimeout : 30;
                }
                else if (mode == InputArgumentMode.RunWithTests)
                {
                    // Any value other than "on" in any case leaves RunWithTests unchanged; nothing
                    // here clears it.
                    if (argument.ToLower() == "on")
                    {
                        this.RunWithTests = true;
                    }
                }
            }
        }

        /// <summary>
        /// Populate the available installations combobox from the defined FM registry entries
        /// </summary>
        private ObservableCollection<HelperClasses.ComboBoxDataItem<string>> GetInstallations()
        {
            var collection = new ObservableCollection<HelperClasses.ComboBoxDataItem<string>>();

            
            foreach (var installation in installationToConnectionStringInfo)
            {
                // Each registry entry becomes one item built from its key, its key again, and its
                // connection string.
                collection.Add(new HelperClasses.ComboBoxDataItem<string>(installation.Key, installation.Key, installation.Value));
            }

            //Hide the display of installation-combobox if one or less installation is found
            this.InstallationsVisibility = Visibility.Collapsed;
            
            //Only insert default option "Ingen" when there is more than one to chose from
            if (collection.Count > 1)
            {
                // Inserted at index 0 so that SetClientMode's FirstOrDefault selects it by default
                // instead of a real installation.
                collection.Insert(0, new HelperClasses.ComboBoxDataItem<string>("0", string.Empty, "Ingen"));
                this.InstallationsVisibility = Visibility.Visible;
            }

            return collection;
        }

        public bool CheckExternalHosts(Window owner)
        {
            // Returns true (proceed) when no connection string is set or no application servers on
            // other machines are active. Otherwise it returns true only if the user confirms the
            // dialog.
            var isPassOn = true;
            if (!String.IsNullOrWhiteSpace(this.ConnectionString))
            {
                var externalHosts = this.heartBeatMonitor.HasActiveExternalAppServers(this.ConnectionString);
                
                
                // The message and dialog are built even when the list is empty, but the dialog is
                // shown only when the list has entries.
                var message =
                    $"En eller flere FM-applikasjonsservere kjører på en annen maskin. Disse blir ikke slått av automatisk. De bør stoppes før du starter eksporten. Følgende FM-servere oppdaget:{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, externalHosts)}";

                var dialog = new ExporterMessageBox("Forskrivningsmodul", message, "Start eksport", "Avbryt") { Owner = owner };
                if (externalHosts.Count > 0)
                {
                    // ShowDialog returns a nullable bool, so closing the dialog without confirming
                    // counts as cancel.
                    if (dialog.ShowDialog() != true)
                    {
                        isPassOn = false;
                    }
                }
            }

            return isPassOn;
        }

        public bool CheckDraftPrescriptions(Window owner)
        {
            // Same contract as CheckExternalHosts: true unless drafts exist and the user declines.
            var isPassOn = true;
            if (!String.IsNullOrWhiteSpace(this.ConnectionString))
            {
                // Each entry is a pair, written to the log as "Item1, Item2".
                var patientsWithDrafts = this.draftHandler.GetPatientDraftNumber();
                var numberOfPatientsWithDrafts = patientsWithDrafts.Count();
                if (numberOfPatientsWithDrafts > 0)
                {
                    // draftlog.txt in the application folder is overwritten on each call (append
                    // is false) before the user is asked.
                    using (StreamWriter file = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "draftlog.txt"), false))
                    {
                        patientsWithDrafts.ForEach(x => file.WriteLine($"{x.Item1}, {x.Item2}"));
                        file.WriteLine();
                        file.Flush();
                    }

                    // The noun follows the count: 1 gives the singular form and 3 the plural.
                    string patient = numberOfPatientsWithDrafts > 1 ? "pasienter" : "pasient";
                    string message = $"Denne databasen inneholder {numberOfPatientsWithDrafts} {patient} som har forskrivningskladder.\nDisse kladdene vil bli avvist før eksporten starter\n(se draftlog.txt for mer informasjon).\n\nØnsker du å fortsette?";
                    var dialog = new ExporterMessageBox("Forskrivningsmodul", message, "Start eksport", "Avbryt") { Owner = owner };
                    if (dialog.ShowDialog() != true)
                    {
                        isPassOn = false;
                    }
                }
            }

            return isPassOn;
        }

        public void DoExport()
        {
            // The service is stopped before the export starts. If stopping fails, its error stays
            // shown and progress reporting is closed with false.
            this.ClearErrors();

            if (this.StopFmService())
            {
                // Refreshed after stopping so the label reports the stopped server.
                this.SetExportMessage();
                // Setting this true also closes the export gate through SetCanExport until
                // OnExportDone runs.
                this.IsExporting = true;

                try
                {
                    if (!String.IsNullOrWhiteSpace(this.ConnectionString))
                    {
                        // Note, this call is non-blocking and will not stop the applications.
                        this.exportManager.StartManagedExport(
                            this.ConnectionString,
                            this.ExportPath,
                            !this.ExcludeMessageExport,
                            this.RunWithTests,
                            this.OnExportDone);
                    }
                }
                catch (Exception ex)
                {
                    // A synchronous failure to start undoes IsExporting so the gate can reopen.
                    this.ReportError($"Eksport feil: {ex}");
                    this.IsExporting = false;
                    ReportProgress.Close(false);
                }
            }
            else
            {
                ReportProgress.Close(false);
            }
        }

        private bool StopFmService()
        {
            var result = true;
            this.ClearErrors();
            // Data is the service name. StopService returns an empty string on success and a
            // display message otherwise.
            string serviceError = ServiceManager.StopService(this.SelectedInstallation.Data);
            if (!string.IsNullOrWhiteSpace(serviceError))
            {
                result = false;
                this.ReportError($"Feil FM-serveren ble ikke slått av: {serviceError}");
            }

            return result;
        }

        private void OnExportDone()
        {
            // Callback handed to StartManagedExport. Clearing IsExporting reruns SetCanExport
            // without the duplicate-patient check.
            this.IsExporting = false;
        }

        public void Exit()
        {
            Application.Current.Shutdown();
        }

        private void SetCanDoLogin()
        {
            // Sign-in needs all three values. A blank connection string means no installation with
            // a matching service version is selected.
            this.CanSign = !string.IsNullOrWhiteSpace(this.UserName)
                && !string.IsNullOrWhiteSpace(this.Password)
                && !string.IsNullOrWhiteSpace(this.ConnectionString);
        }

        public void SetExportMessage()
        {
            // With nothing selected the name is null, no service matches it, and the
            // does-not-exist label is shown; IsStopped is queried only for a service that exists.
            string name = this.SelectedInstallation?.Data;
            this.ExportMessage = ServiceManager.DoesServiceExist(name)
                ? (ServiceManager.IsStopped(name) ? this.LabelServerHasStopped : this.LabelServerWillShutDown)
                : this.LabelServerDoesNotExist;
        }

        public void SetCanExport(bool checkDuplicatePatients)
        {
            // The checks run in order and each can only lower CanExport: folder, then certificate,
            // then duplicate patients on request, then the running export. The tooltip starts as
            // the ready label and is replaced by the blocking reason of the folder, certificate or
            // duplicate check.
            this.CanExportTooltip = this.LabelExportCanHappen;
            if (string.IsNullOrWhiteSpace(this.ExportPath))
            {
                this.CanExport = false;
                this.CanExportTooltip = this.LabelExportDisabledNoDir;
            }
            else
            {
                // ExportPathValidation clears and rewrites ErrorMessage, so it must run before the
                // certificate error below is reported.
                this.CanExport = ExportPathValidation();
            }

            if (this.CanExport)
            {
                if (string.IsNullOrEmpty(this.certificateError))
                {
                    // With no certificate error recorded, a certificate must still be selected and
                    // report IsValid.
                    this.CanExport = this.SelectedCertificate?.Certificate != null && this.SelectedCertificate.Certificate.IsValid;
                }
                else
                {
                    this.CanExport = false;
                    this.CanExportTooltip = this.LabelExportDisabledNoCert;
                    this.ReportError(this.certificateError);
                }
            }

            if (checkDuplicatePatients && this.CanExport)
            {
                // Runs only when the caller asks for it and export is otherwise allowed.
                var duplicateList = this.duplicatePatientChecker.CheckForDuplicatePatientIds();
                if (duplicateList.Any())
                {
                    this.CanExport = false;
                    this.CanExportTooltip = this.LabelExportDisabledDuplicatePatients;
                    this.ReportError($"{this.LabelExportDisabledDuplicatePatients}: {string.Join(", ", duplicateList)}");

                    // The list is appended to DuplisertePasiente.txt inside the export folder.
                    // Once written, the folder is no longer empty, so the next
                    // ExportPathValidation rejects it.
                    string exportFilePath = System.IO.Path.Combine(this.ExportPath, "DuplisertePasiente.txt");

                    using (StreamWriter file = new StreamWriter(exportFilePath, true))
                    {
                        duplicateList.ForEach(x => file.WriteLine(x));
                        file.WriteLine();
                        file.Flush();
                    }
                }
            }

            // Applied last so a running export always disables the button, whatever the checks
            // above found.
            this.CanExport &= !this.IsExporting;
        }

        public void DoLogin()
        {
            // A non-blank Error from the authenticator keeps the sign-in stage and shows the
            // message; otherwise the window switches to the export stage.
            var result = authenticator.Authenticate(this.UserName, this.Password);
            if (!string.IsNullOrWhiteSpace(result.Error))
            {
                this.LoginErrorMessage = result.Error;
                this.LoginErrorMessageVisibility = Visibility.Visible;
            }
            else
            {
                this.SetClientMode(ClientMode.ExportData);
            }
        }

        private void ClearErrors()
        {
            this.ErrorMessage = null;
            this.ErrorMessageVisibility = Visibility.Collapsed;
        }

        private void ReportError(string error)
        {
            this.ErrorMessage = error;
            this.ErrorMessageVisibility = Visibility.Visible;
        }

        public bool ExportPathValidation()
        {
            // The folder must exist, pass HasWritePermission, and contain neither files nor
            // subfolders. Each failure writes its own ErrorMessage, and success leaves the errors
            // cleared.
            bool returnValue = false;

            ClearErrors();
            if (!Directory.Exists(this.ExportPath))
            {
                ReportError("A valid export folder must be selected. Please select a new folder.");
            }
            else if (!HasWritePermission(this.ExportPath))
            {
                ReportError("User has no write permission on the export folder. Please select a new folder.");
            }
            else if (Directory.GetFiles(this.ExportPath).Count() > 0 ||
                     new DirectoryInfo(this.ExportPath)?.GetDirectories()?.Length > 0)
            {
                ReportError("Export folder must be empty. Please select a new folder.");
            }
            else
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Uses several checks to determine if process has write permission to the export folder
        /// </summary>
        /// <param name="path"></param>
        /// <returns>True if process has write permission to folder</returns>
        private bool HasWritePermission(string path)
        {
            // Nothing is written. Reading the access control list, the files and the subfolders
            // must not throw UnauthorizedAccessException. Paths starting with a slash or
            // backslash, such as UNC paths, and network drives are rejected. Other exceptions from
            // these calls are not caught and reach the caller.
            try
            {
                Directory.GetAccessControl(path);
                Directory.GetFiles(path);
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                dirInfo.GetDirectories();
                if (path.StartsWith("/") || path.StartsWith("\\")) { return false; }

                DriveInfo d = new DriveInfo(Path.GetPathRoot(path));
                if (d.DriveType == DriveType.Network) { return false; }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void LoadCertificates()
        {
            // Replacing the list and clearing the selection also runs the SelectedCertificate
            // setter, which clears any certificate error and recomputes the export gate.
            this.AvailableCertificates = new ObservableCollection<CertificateWrapper>(this.encryptionHandler.GetAllCertificates());
            this.SelectedCertificate = null;
        }

        public void InstallCertificate(Window owner)
        {
            this.ClearErrors();

            try
            {
                // Failure results are thrown as exceptions and caught below, so they end up in
                // ErrorMessage. The invalid password and invalid path results return without a
                // message.
                var result = this.encryptionHandler.InstallCertificate(owner);
                switch (result)
                {
                    case CertificateServiceResultType.Success:
                        MessageBox.Show("Installering vellykket");
                        // Reloading makes the new certificate selectable but also clears the
                        // current selection.
                        this.LoadCertificates();
                        break;

                    case CertificateServiceResultType.NoAccess:
                        throw new UnauthorizedAccessException("No access installing certificate. Try to run application with admin privileges.");

                    case CertificateServiceResultType.PermissionFailed:
                        throw new UnauthorizedAccessException("No access to private key while installing certificate. Try to run application with admin privileges.");

                    case CertificateServiceResultType.InvalidPassword:
                    case CertificateServiceResultType.InvalidPath:
                        break;

                    default:
                        throw new InvalidDataException("Invalid file");
                }
            }
            catch (Exception ex)
            {
                this.ReportError(ex.Message);
            }
        }

        /// <summary>
        /// Modes that ProcessInputArguments applies to the plain arguments following a flag.
        /// </summary>
        private enum InputArgumentMode
        {
            CommandTimeout,
            RunWithTests,
            None
        }
    }
}
