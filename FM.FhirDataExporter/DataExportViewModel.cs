/*
 * Drives a WPF window through three modes: sign-in, data export and a standalone FHIR file
 * validator. SetClientMode switches which panel is visible and sets the window title. On entering
 * sign-in, installation connection strings are read from the registry provider into a dictionary,
 * and choosing an installation sets the source connection string that both login and export depend
 * on. Command-line flags are read in the constructor and again after login; they can switch to
 * validator mode, enable a test run or set the database command timeout. Export runs in a fixed
 * order: validate and seed the target database, stop the installation's service, then hand the
 * source connection string to the export manager, whose completion callback clears IsExporting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using FM.FhirDataExporter.Authentication;
using FM.FhirDataExporter.ExportLogic;
using FM.FhirDataExporter.Framework;
using FM.FhirDataExporter.Repositories;
using Hl7.Fhir.Serialization;
using Hl7.Fhir.Specification.Source;
using Hl7.Fhir.Validation;
using Newtonsoft.Json;
using VALMEBEX.FhirDataExporter;
using ServiceManager = FM.DataExporter.ServiceManager;
using ExporterMessageBox = FM.DataExporter.ExporterMessageBox;

namespace FM.FhirDataExporter
{
    public class DataExportViewModel : ViewModelBase
    {
        private readonly IUserAuthentication authenticator;
        private readonly IManageExport exportManager;
        private readonly IExportDataRegistryProvider registryProvider;
        private readonly IDatabaseExportConfiguration dbConfiguration;
        private readonly IMonitorServerHeartBeats heartBeatMonitor;

        /// <summary>
        /// Window title prefixes; SetClientMode appends RunningVersion to them in parentheses.
        /// </summary>
        private static readonly string AuthenticationTitle = "Autentiserer bruker";
        private static readonly string ExportDataTitle = "Forskrivningsmodul";
        private HelperClasses.ComboBoxDataItem<string> selectedInstallation;
        private Visibility authenticationVisibility;
        private Visibility exportDataVisibility;
        private Visibility validatorVisibility;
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
        private string exportConnectionString;
        private string exportMessage;
        private bool isExporting;
        private bool runWithTests;
        private string validatorFilePath;
        private string validatorText;

        /// <summary>
        /// Dependencies are stored before anything else because SetClientMode reads
        /// registryProvider and ProcessInputArguments writes to dbConfiguration. RunningVersion is
        /// set before SetClientMode too, since the title embeds it.
        /// </summary>
        public DataExportViewModel(IUserAuthentication authenticator, IManageExport exportManager, IExportDataRegistryProvider registryProvider, IDatabaseExportConfiguration dbConfiguration, IMonitorServerHeartBeats heartBeatMonitor, ITargetConnectionString targetConnectionString, IResourceRepository resourceRepository)
        {
            this.authenticator = authenticator;
            this.exportManager = exportManager;
            this.registryProvider = registryProvider;
            this.dbConfiguration = dbConfiguration;
            this.heartBeatMonitor = heartBeatMonitor;
            this.targetConnectionString = targetConnectionString;
            this.resourceRepository = resourceRepository;
            // Falls back to "Unknown" when there is no entry assembly or no version text.
            var version = Assembly.GetEntryAssembly()?.GetName()?.Version.ToString();

            RunningVersion = !string.IsNullOrEmpty(version) ? version : "Unknown";
            SetClientMode(ClientMode.Authentication);
            ProcessInputArguments();
        }

        /// <summary>
        /// Shows one panel and hides the other two, despite the parameter name, and throws for any
        /// value outside the three handled. Authentication mode reloads the installation list and
        /// selects its first item, which runs the SelectedInstallation setter. ExportData mode
        /// refreshes export state and re-reads the command line, so a -validator flag can still
        /// take over after login.
        /// </summary>
        private void SetClientMode(ClientMode authentication)
        {
            switch (authentication)
            {
                case ClientMode.Authentication:
                    installationToConnectionStringInfo = registryProvider?.GetRegistryConnectionStrings();
                    Title = $"{AuthenticationTitle} ({RunningVersion})";
                    ExportDataVisibility = Visibility.Collapsed;
                    ValidatorVisibility = Visibility.Collapsed;
                    AuthenticationVisibility = Visibility.Visible;
                    Installations = GetInstallations();
                    LoginErrorMessageVisibility = Visibility.Collapsed;
                    // With one installation this selects it directly. With several it selects the
                    // placeholder that GetInstallations puts at index 0, so the user must pick
                    // one.
                    SelectedInstallation = Installations.FirstOrDefault();
                    break;
                case ClientMode.ExportData:
                    Title = $"{ExportDataTitle} ({RunningVersion})";
                    AuthenticationVisibility = Visibility.Collapsed;
                    ValidatorVisibility = Visibility.Collapsed;
                    ExportDataVisibility = Visibility.Visible;
                    SetCanExport();
                    SetExportMessage();
                    ProcessInputArguments();
                    break;
                case ClientMode.Validator:
                    Title = $"{ExportDataTitle} ({RunningVersion})";
                    AuthenticationVisibility = Visibility.Collapsed;
                    ExportDataVisibility = Visibility.Collapsed;
                    ValidatorVisibility = Visibility.Visible;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(authentication), authentication, null);
            }
        }

        /// <summary>
        /// Asks the export manager to stop, then recomputes the status text, which depends on
        /// whether the service is stopped.
        /// </summary>
        public void StopExport()
        {
            exportManager.StopExport();
            SetExportMessage();
        }

        /// <summary>
        /// Records which setting the next argument without a dash is meant for.
        /// </summary>
        private enum InputArgumentMode
        {
            CommandTimeout,
            RunWithTests,
            None
        }

        private Visibility runWithTestsVisibility = Visibility.Collapsed;

        public Visibility RunWithTestsVisibility
        {
            get => runWithTestsVisibility;
            set => SetProperty(ref runWithTestsVisibility, value);
        }

        /// <summary>
        /// Walks every command-line argument, including the executable path at index 0, which has
        /// no leading dash and is ignored while the mode is None. A flag sets the mode, and each
        /// later plain argument is applied under it until another flag arrives; an unknown flag
        /// resets the mode. Example: "-dbt 60 -test on" sets the command timeout to 60 and
        /// RunWithTests to true, while "-test" alone only shows the tests option.
        /// </summary>
        private void ProcessInputArguments()
        {
            var mode = InputArgumentMode.None;
            // Reset on each call so the visibility reflects only the current arguments.
            RunWithTestsVisibility = Visibility.Collapsed;
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                if (arg.StartsWith("-"))
                {
                    switch (arg.ToLower())
                    {
                        case "-validator":
                            // Switches at once; the loop keeps going, so later flags are still
                            // processed.
                            SetClientMode(ClientMode.Validator);
                            break;
                        case "-t":
                        case "-test":
                        case "-tests":
                        case "-testing":
                            mode = InputArgumentMode.RunWithTests;
                            RunWithTestsVisibility = Visibility.Visible;
                            break;
                        case "-dbt":
                        case "-dbcto":
                        case "-dbcommandtimeout":
                            mode = InputArgumentMode.CommandTimeout;
                            break;
                        default:
                            mode = InputArgumentMode.None;
                            break;
                    }
                }
                else
                {
                    switch (mode)
                    {
                        case InputArgumentMode.CommandTimeout:
                            int timeOut;
                            // A non-numeric value such as "abc" falls back to 30.
                            dbConfiguration.CommandTimeout = int.TryParse(arg, out timeOut) ? timeOut : 30;
                            break;
                        case InputArgumentMode.RunWithTests:
                            // Only "on", in any letter case, enables tests; any other value leaves
                            // RunWithTests unchanged.
                            if (arg.ToLower() == "on")
                            {
                                RunWithTests = true;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one combo item per dictionary entry, passing the key twice and the value third.
        /// When there is more than one entry, a "0" placeholder is inserted at index 0 and the
        /// combo is shown; with zero or one entry the combo stays hidden. Example: two entries give
        /// three items, with the placeholder first.
        /// </summary>
        private ObservableCollection<HelperClasses.ComboBoxDataItem<string>> GetInstallations()
        {
            var installations = new ObservableCollection<HelperClasses.ComboBoxDataItem<string>>();
            foreach (var installation in installationToConnectionStringInfo)
            {
                installations.Add(new HelperClasses.ComboBoxDataItem<string>(installation.Key, installation.Key, installation.Value));
            }

            InstallationsVisibility = Visibility.Collapsed;
            if (installations.Count > 1)
            {
                installations.Insert(0, new HelperClasses.ComboBoxDataItem<string>("0", string.Empty, "Ingen"));
                InstallationsVisibility = Visibility.Visible;
            }

            return installations;
        }

        /// <summary>
        /// Returns true, letting the export go ahead, in three cases: no source connection string
        /// is set, HasActiveExternalAppServers returns an empty list, or the user confirms the
        /// dialog that lists those servers. Closing the dialog without a result counts as cancel.
        /// </summary>
        public bool CheckExternalHosts(Window owner)
        {
            if (!string.IsNullOrWhiteSpace(SourceConnectionString))
            {
                var result = heartBeatMonitor.HasActiveExternalAppServers(SourceConnectionString);
                
                var message = $"En eller flere FM-applikasjonsservere kjører på en annen maskin. Disse blir ikke slått av automatisk. De bør stoppes før du starter eksporten. Følgende FM-servere oppdaget:{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, result)}";

                var em = new ExporterMessageBox("Forskrivningsmodul", message, "Start eksport", "Avbryt") {Owner = owner};

                if (result.Count > 0)
                {
                    if (!(em.ShowDialog() ?? false))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sets a progress line, then parses ValidatorFilePath as FHIR XML or JSON according to its
        /// extension. It validates the result with offline resource resolution, snapshot generation
        /// and XSD checks. The report lists the count and the issues for fatal, error and warning
        /// severities, in that order.
        /// </summary>
        public void Validate()
        {
            ValidatorText = $"Validating file...";
            // Invoke blocks until the delegate finishes; at Background priority, higher-priority
            // dispatcher work such as rendering can run first, so the progress line can appear.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate
            {
                try
                {
                    var settings = new ValidationSettings
                    {
                        ResourceResolver = SourceFactory.CreateOffline(), GenerateSnapshot = true, Trace = true, EnableXsdValidation = true, ResolveExternalReferences = true
                    };

                    var validator = new Validator(settings);
                    var extension = Path.GetExtension(ValidatorFilePath);

                    Hl7.Fhir.Model.Base resource = null;
                    if (extension.ToLower() == ".xml")
                    {
                        using (FileStream reader = new FileStream(ValidatorFilePath, FileMode.Open, FileAccess.Read))
                        {
                            // DTD processing is prohibited and no XML resolver is set, so the file
                            // cannot pull in external entities.
                            using (var xmlReader = new System.Xml.XmlTextReader(reader) { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null })
                            {
                                resource = (new FhirXmlParser()).Parse(xmlReader);
                            }
                        }
                    }
                    else if (extension.ToLower() == ".json")
                    {
                        using (StreamReader sr = File.OpenText(ValidatorFilePath))
                        {
                            using (JsonTextReader jsonReader = new JsonTextReader(sr))
                            {
                                resource = (new FhirJsonParser()).Parse(jsonReader);
                            }
                        }
                    }
                    else
                    {
                        // Caught below and shown as the validator text.
                        throw new ArgumentException($"Unsupported file type: {extension}");
                    }

                    // A parsed element that is not a Resource is passed as null by the as-cast.
                    var answer = validator.Validate(resource as Hl7.Fhir.Model.Resource);

                    ValidatorText += Environment.NewLine;
                    ValidatorText += $"Found {answer.Fatals} fatals.";
                    foreach (var r in answer.Issue.Where(x => x.Severity == Hl7.Fhir.Model.OperationOutcome.IssueSeverity.Fatal))
                    {
                        ValidatorText += Environment.NewLine;
                        ValidatorText += $"{r.ToString()}";
                        ValidatorText += Environment.NewLine;
                    }

                    ValidatorText += Environment.NewLine;
                    ValidatorText += $"Found {answer.Errors} errors.";
                    foreach (var r in answer.Issue.Where(x => x.Severity == Hl7.Fhir.Model.OperationOutcome.IssueSeverity.Error))
                    {
                        ValidatorText += Environment.NewLine;
                        ValidatorText += $"{r.ToString()}";
                        ValidatorText += Environment.NewLine;
                    }

                    ValidatorText += Environment.NewLine;
                    ValidatorText += $"Found {answer.Warnings} warnings.";
                    foreach (var r in answer.Issue.Where(x => x.Severity == Hl7.Fhir.Model.OperationOutcome.IssueSeverity.Warning))
                    {
                        ValidatorText += Environment.NewLine;
                        ValidatorText += $"{r.ToString()}";
                        ValidatorText += Environment.NewLine;
                    }

                    // Shown only when all three counts are zero.
                    if (answer.Fatals == 0 && answer.Errors == 0 && answer.Warnings == 0)
                    {
                        ValidatorText += Environment.NewLine;
                        ValidatorText += "Be happy, no errors or warnings were found.";
                    }
                }
                catch (Exception x)
                {
                    // Replaces rather than appends, so the progress line and any partial report
                    // are dropped in favour of the full exception text.
                    ValidatorText = x.ToString();
                }
            }));
        }

        /// <summary>
        /// Steps run in order and stop at the first failure. First the target connection string is
        /// initialized and its database seeded, then the selected installation's service is
        /// stopped, and only then is the managed export started. Every failure path calls
        /// ReportProgress.Close(false). IsExporting is set before starting so CanExport turns false
        /// at once; OnExportDone or the catch block clears it.
        /// </summary>
        public void DoExport()
        {
            ClearErrors();
            if (!ValidateTargetConnectionString())
            {
                ReportProgress.Close(false);
                return;
            }
            if (StopFmService())
            {
                // Recomputed after the stop so the message can report the service as stopped.
                SetExportMessage();
                IsExporting = true;

                try
                {
                    if (!string.IsNullOrWhiteSpace(SourceConnectionString))
                    {
                        // OnExportDone is passed as the completion callback.
                        exportManager.StartManagedExport(SourceConnectionString, RunWithTests, OnExportDone);
                    }
                }
                catch (Exception ex)
                {
                    ReportError($"Eksport feil: {ex}");
                    IsExporting = false;
                    ReportProgress.Close(false);
                }
            }
            else
            {
                ReportProgress.Close(false);
            }
        }

        public ObservableCollection<HelperClasses.ComboBoxDataItem<string>> Installations { get; private set; }

        /// <summary>
        /// Clears SourceConnectionString in three cases: a null item, an item with Data "0" and a
        /// blank Display, or an installation whose service version differs from the running
        /// assembly. Otherwise it looks the connection string up by Data, which must then be a
        /// dictionary key or the indexer throws, and makes it override the registry value in the
        /// database configuration. Either way CanSign is recomputed, so login stays disabled while
        /// no source is set.
        /// </summary>
        public HelperClasses.ComboBoxDataItem<string> SelectedInstallation
        {
            get => selectedInstallation;
            set
            {
                SetProperty(ref selectedInstallation, value);
                // && binds tighter than ||, so the middle clause tests Data and Display together.
                if (value == null || value.Data == "0" && string.IsNullOrWhiteSpace(value.Display) || !ServiceManager.ServiceHasSameVersionAsExecutingAssembly(value.Data))
                {
                    SourceConnectionString = string.Empty;
                }
                else
                {
                    SourceConnectionString = installationToConnectionStringInfo[value.Data];
                    dbConfiguration.OverrideRegistryConnectionString(SourceConnectionString);
                }

                SetCanDoLogin();
            }
        }

        /// <summary>
        /// ServiceManager returns an error text, with empty or whitespace meaning success. On
        /// failure the error is shown and false stops the export.
        /// </summary>
        private bool StopFmService()
        {
            bool result = true;
            ClearErrors();
            // Requires SelectedInstallation to be set.
            string error = ServiceManager.StopService(SelectedInstallation.Data);
            if (!string.IsNullOrWhiteSpace(error))
            {
                result = false;
                ReportError($"Feil FM-serveren ble ikke slått av: {error}");
            }

            return result;
        }

        /// <summary>
        /// Completion callback from the export manager; clearing IsExporting re-enables export
        /// through SetCanExport.
        /// </summary>
        private void OnExportDone()
        {
            IsExporting = false;
        }

        public void Exit()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The three panel visibilities change only inside SetClientMode.
        /// </summary>
        public Visibility AuthenticationVisibility
        {
            get => authenticationVisibility;
            private set => SetProperty(ref authenticationVisibility, value);
        }

        public Visibility ExportDataVisibility
        {
            get => exportDataVisibility;
            private set => SetProperty(ref exportDataVisibility, value);
        }

        public Visibility ValidatorVisibility
        {
            get => validatorVisibility;
            private set => SetProperty(ref validatorVisibility, value);
        }

        public Visibility InstallationsVisibility
        {
            get => installationsVisibility;
            set => SetProperty(ref installationsVisibility, value);
        }

        public Visibility LoginErrorMessageVisibility
        {
            get => loginErrorMessageVisibility;
            set => SetProperty(ref loginErrorMessageVisibility, value);
        }

        public Visibility ErrorMessageVisibility
        {
            get => errorMessageVisibility;
            set => SetProperty(ref errorMessageVisibility, value);
        }

        /// <summary>
        /// Each change to the user name or password re-evaluates CanSign.
        /// </summary>
        public string UserName
        {
            get => userName;
            set
            {
                SetProperty(ref userName, value);
                SetCanDoLogin();
            }
        }

        public string Password
        {
            get => password;
            set
            {
                SetProperty(ref password, value);
                SetCanDoLogin();
            }
        }

        public bool CanExport
        {
            get => canExport;
            set => SetProperty(ref canExport, value);
        }

        public string CanExportTooltip
        {
            get => canExportTooltip;
            set => SetProperty(ref canExportTooltip, value);
        }

        public bool CanSign
        {
            get => canSign;
            set => SetProperty(ref canSign, value);
        }

        public string LoginErrorMessage
        {
            get => loginErrorMessage;
            set => SetProperty(ref loginErrorMessage, value);
        }

        public string ErrorMessage
        {
            get => errorMessage;
            set => SetProperty(ref errorMessage, value);
        }

        /// <summary>
        /// Changing the target string re-evaluates CanExport, but not ExportMessage or
        /// TargetConnectionStringIsValid. Those change only when SetExportMessage or
        /// ValidateTargetConnectionString runs.
        /// </summary>
        public string ExportConnectionString
        {
            get => exportConnectionString;
            set
            {
                SetProperty(ref exportConnectionString, value);
                SetCanExport();
            }
        }

        public string ExportMessage
        {
            get => exportMessage;
            set => SetProperty(ref exportMessage, value);
        }

        /// <summary>
        /// Each change re-evaluates CanExport, so export stays disabled while one is running.
        /// </summary>
        public bool IsExporting
        {
            get => isExporting;
            set
            {
                SetProperty(ref isExporting, value);
                SetCanExport();
            }
        }

        public bool RunWithTests
        {
            get => runWithTests;
            set => SetProperty(ref runWithTests, value);
        }

        public string ValidatorFilePath
        {
            get => validatorFilePath;
            set => SetProperty(ref validatorFilePath, value);
        }

        public string ValidatorText
        {
            get => validatorText;
            set => SetProperty(ref validatorText, value);
        }

        /// <summary>
        /// Fixed display texts the view binds to.
        /// </summary>
        public string SelectInstallationHeading => "Velg FM installasjon som skal eksporterers";
        public string TabHeader => "Brukernavn og passord";
        public string LabelUserName => "Brukernavn";
        public string LabelPassword => "Passord";
        public string LabelConnectionString => "ConnectionString til eksport database:";
        public string LabelServerWillShutDown => "Å starte eksporten vil slå av FM-serveren slik at Forskrivningmodul ikke vil være tilgjengelig.";
        public string LabelServerHasStopped => "FM-serveren har vært slått av";
        public string LabelServerDoesNotExist => "FM-serveren ble ikke funnet";
        public string LabelExportCanHappen => "Trykk for eksport";
        public string LabelExportDisabledNoConnectionString => "~Provide target db connection string~";
        public string LabelExportDisabledInvalidConnectionString => "~Invalid target db connection string~";
        public string ButtonOk => "OK";
        public string ButtonCancel => "Avbryt";
        public string ButtonExportData => "Start eksport";
        public string ExportDataHeading => "Eksporter FM data";

        /// <summary>
        /// Connection string of the selected installation; empty means none is usable, which blocks
        /// login. Only the SelectedInstallation setter assigns it.
        /// </summary>
        private string SourceConnectionString;

        /// <summary>
        /// Maps each registry key to its connection string. It is reloaded whenever sign-in mode is
        /// entered and is null when registryProvider is null.
        /// </summary>
        private Dictionary<string, string> installationToConnectionStringInfo;

        /// <summary>
        /// Login needs a user name, a password and a source connection string, none of them blank.
        /// </summary>
        private void SetCanDoLogin()
        {
            CanSign = !string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password) && !string.IsNullOrWhiteSpace(SourceConnectionString);
        }

        /// <summary>
        /// Picks the first case that applies, in this order: no target string, target not
        /// validated, then the service state of the selected installation. Example: a non-empty
        /// target string shows the invalid-string label until ValidateTargetConnectionString
        /// succeeds, because TargetConnectionStringIsValid starts false.
        /// </summary>
        public void SetExportMessage()
        {
            string data = SelectedInstallation?.Data;
            ExportMessage = string.IsNullOrEmpty(ExportConnectionString)
                ? LabelExportDisabledNoConnectionString
                : !TargetConnectionStringIsValid ? LabelExportDisabledInvalidConnectionString :
                ServiceManager.DoesServiceExist(data)
                    ? ServiceManager.IsStopped(data) ? LabelServerHasStopped : LabelServerWillShutDown
                    : LabelServerDoesNotExist;
        }

        /// <summary>
        /// The tooltip is reset to the ready text first, so the no-connection-string text shows
        /// only while that condition holds. During an export, CanExport is false and the tooltip
        /// keeps the ready text.
        /// </summary>
        public void SetCanExport()
        {
            CanExportTooltip = LabelExportCanHappen;
            if (IsExporting)
            {
                CanExport = false;
                return;
            }

            if (string.IsNullOrWhiteSpace(ExportConnectionString))
            {
                CanExport = false;
                CanExportTooltip = LabelExportDisabledNoConnectionString;
            }
            else
            {
                CanExport = true;
            }

            CanExport &= !IsExporting;
        }

        /// <summary>
        /// A non-blank Error from the authenticator keeps the sign-in panel open and shows that
        /// error; otherwise the window switches to export mode.
        /// </summary>
        public void DoLogin()
        {
            AuthenticationData authenticationData = authenticator.Authenticate(UserName, Password);
            if (!string.IsNullOrWhiteSpace(authenticationData.Error))
            {
                LoginErrorMessage = authenticationData.Error;
                LoginErrorMessageVisibility = Visibility.Visible;
                return;
            }

            SetClientMode(ClientMode.ExportData);
        }

        private void ClearErrors()
        {
            ErrorMessage = null;
            ErrorMessageVisibility = Visibility.Collapsed;
        }

        private void ReportError(string error)
        {
            ErrorMessage = error;
            ErrorMessageVisibility = Visibility.Visible;
        }

        private readonly IResourceRepository resourceRepository;
        private readonly ITargetConnectionString targetConnectionString;

        /// <summary>
        /// Initializes the target connection and seeds the database if needed, blocking on the
        /// async call. GetAwaiter().GetResult() rethrows the original exception rather than an
        /// AggregateException, so its own Message is what gets shown. The valid flag is cleared
        /// first, so any failure leaves it false.
        /// </summary>
        public bool ValidateTargetConnectionString()
        {
            ClearErrors();
            this.TargetConnectionStringIsValid = false;
            bool result = false;
            try
            {
                targetConnectionString.Initialize(ExportConnectionString);
                resourceRepository.SeedDbIfNeededAsync().GetAwaiter().GetResult();
                result = true;
                this.TargetConnectionStringIsValid = true;
            }
            catch (Exception ex)
            {
                this.ReportError(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Version text set in the constructor and appended to every window title.
        /// </summary>
        public string RunningVersion;
        /// <summary>
        /// Set to true only by a successful ValidateTargetConnectionString; read by
        /// SetExportMessage.
        /// </summary>
        private bool TargetConnectionStringIsValid;
    }
}
