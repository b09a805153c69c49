/*
 * Holds, checks and stores five client settings: node name, options file, acceptor and agent
 * service names, and acceptor HTTP port, all kept in an XML file. CustomConfigurationBase loads
 * the file or falls back to defaults, validates each field, checks the port against the installed
 * client acceptor services, and writes settings back. CustomConfiguration adds a target computer.
 * For a local or unset computer it calls the base methods directly; for a remote one it runs a
 * PowerShell command there with the computer's credential and copies the returned flags and
 * settings into itself. Public operations trace and swallow exceptions, so failure shows only as
 * false, null or unchanged state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Threading.Tasks;
using System.Xml.Linq;
using Fm.Diagnostics.Tracing;
using Fm.Model;
using PowerShellSupport = fm.PowerShellSupport;


namespace Valmebex.Common
{
    /// <summary>
    /// Plain holder for the five values. All are strings, including the port, and any may be null
    /// or empty until validated.
    /// </summary>
    public class CustomConfigurationSettings
    {
        public string ClientNodeName { get; set; }
        public string ClientOptFilename { get; set; }
        public string ClientAcceptorServiceName { get; set; }
        public string ClientAcceptorHttpPort { get; set; }
        public string ClientAgentServiceName { get; set; }
    }

    /// <summary>
    /// Adds remote access on top of the base class. Each operation picks its path only by whether
    /// Computer is null or local.
    /// </summary>
    public class CustomConfiguration : CustomConfigurationBase
    {
        //properties

        // Results
        public List<ErrorRecord> Errors { get; set; }
        /// <summary>
        /// Target machine; null is handled the same as the local computer.
        /// </summary>
        public IComputer Computer { get; set; }

        //constructors
        public CustomConfiguration()
        {
            // The parameterless constructor loads local settings at once. The IComputer
            // constructor leaves all state unset until RefreshAsync is awaited.
            Refresh();
        }

        public CustomConfiguration(IComputer Computer) {
            this.Computer = Computer ;
        }

        /// <summary>
        /// Shared by both remote helpers of this instance.
        /// </summary>
        private readonly PowerShellSupport.PoSh _ps = new PowerShellSupport.PoSh();

        public async Task RefreshAsync()
        {
            try
            {
                if (Computer == null || Computer.IsLocalComputer)
                {
                    // Local path: reads the settings file on this machine and recomputes every
                    // flag.
                    Refresh();
                }
                else
                {
                    // The remote result is a separate instance, so its state is copied across
                    // field by field; Errors was already set by the helper.
                    CustomConfiguration cc = await RefreshAsyncHelper(Computer.Credential, Computer.Name);
                    IsDefaultConfiguration = cc.IsDefaultConfiguration;
                    IsValidConfiguration = cc.IsValidConfiguration;
                    IsValidClientNodeName = cc.IsValidClientNodeName;
                    IsValidClientOptFilename = cc.IsValidClientOptFilename;
                    IsValidClientAcceptorServiceName = cc.IsValidClientAcceptorServiceName;
                    IsValidClientAcceptorHttpPort = cc.IsValidClientAcceptorHttpPort;
                    IsValidClientAgentServiceName = cc.IsValidClientAgentServiceName;
                    Settings = cc.Settings;
                    CadServiceList = cc.CadServiceList;
                }
            } catch (Exception ex)
            {
                 // On failure the state from before the call stays in place, and nothing reaches
                 // the caller.
                 Tm.TraceException(Tm.TraceFm, ex);
            }
        }

        private async Task<CustomConfiguration> RefreshAsyncHelper(PSCredential credential, string computerName) {

            // Fallback result: a new instance whose constructor has already run a local Refresh.
            // An empty or failed remote call therefore returns local values.
            var cc = new CustomConfiguration();
            try {
                List<string> computerNames = new List<string> { computerName } ;
                string command = string.Format("Get-FcmMmcPrivateInfo -Name {0}", "CustomConfiguration");
                // Runs the command on the single named computer with the given credential. Item1
                // holds the output objects and Item2 the error records, which are exposed through
                // Errors.
                Tuple<List<PSObject>, List<ErrorRecord>> results = await _ps.GetPowerShellResultsAsync(false, false, false, true, command, computerNames, credential);
                Errors = results.Item2;
                List<CustomConfiguration> configs = _ps.GetBaseObjectList<CustomConfiguration>(results.Item1);
                if (configs.Count > 0)
                {  // The properties we fetched in PowerShell are not 'settable' for some reason, so we can't use that object directly.  Just borrow its properties into ours
                    cc = configs[0];
                    // The same output list is read a second time as CustomConfigurationSettings.
                    // If nothing converts, Settings becomes null rather than keeping any earlier
                    // value.
                    List<CustomConfigurationSettings> configSettings = _ps.GetBaseObjectList<CustomConfigurationSettings>(results.Item1);
                    if (configSettings.Count > 0)
                    {
                        cc.Settings = configSettings[0];
                    }
                    else
                    {
                        cc.Settings = null;
                    }
                }
            } catch (Exception ex)
            {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            return cc;
        }

        /// <summary>
        /// Returns true only when the local write or the remote command reports success; an
        /// exception gives false.
        /// </summary>
        public async Task<bool> SaveSettingsAsync(CustomConfigurationSettings settings) {

            bool isValid = false;
            try {
                if (Computer == null || Computer.IsLocalComputer)
                {
                    // Local saves skip validation, so the caller must check the settings first,
                    // for example with ConfigurationSettingsIsValid.
                    isValid = SaveSettings(settings);
                }
                else
                {
                    isValid = await SaveSettingsAsyncHelper(Computer.Credential, Computer.Name, settings);
                }
            } catch (Exception ex) {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            return isValid;
        }
        private async Task<bool> SaveSettingsAsyncHelper(PSCredential credential, string computerName, CustomConfigurationSettings settings) {
            bool saved = false;
            try {
                List<string> computerNames = new List<string> { computerName } ;
                // The doubled braces in the format string produce literal braces, giving a
                // PowerShell hashtable such as @{'PiParamClientNodeName'='NODE1';...}. Each value
                // sits inside single quotes, so it is escaped first.
                string newParameters = string.Format(@"@{{'{0}'='{1}';'{2}'='{3}';'{4}'='{5}';'{6}'='{7}';'{8}'='{9}'}}",
                    "PiParamClientNodeName", EscapeSingleQuoted(settings.ClientNodeName),
                    "PiParamClientOptFilename", EscapeSingleQuoted(settings.ClientOptFilename),
                    "PiParamClientAcceptorServiceName", EscapeSingleQuoted(settings.ClientAcceptorServiceName),
                    "PiParamClientAcceptorHttpPort", EscapeSingleQuoted(settings.ClientAcceptorHttpPort),
                    "PiParamClientAgentServiceName", EscapeSingleQuoted(settings.ClientAgentServiceName));
                // The same remote command as the refresh path, with a different name and the
                // hashtable passed as -Parameters.
                string command = string.Format("Get-FcmMmcPrivateInfo -Name {0} -Parameters {1}", "CustomConfigurationSaveSettings", newParameters);
                Tuple<List<PSObject>, List<ErrorRecord>> results = await _ps.GetPowerShellResultsAsync(false, false, false, true, command, computerNames, credential);
                Errors = results.Item2;
                // The first Boolean in the output decides the result. When there is no Boolean
                // output, the result stays false.
                List<Boolean> saveds = _ps.GetBaseObjectList<Boolean>(results.Item1);
                if (saveds.Count > 0)
                {
                    saved = saveds[0];
                }
            } catch (Exception ex)
            {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            return saved;
        }

        /// <summary>
        /// PowerShell treats straight and typographic single quotes alike as quote delimiters and
        /// escapes each one by doubling it. For example, it's becomes it''s, so the value cannot
        /// end the quoted string early.
        /// </summary>
        private static string EscapeSingleQuoted(string value)
        {
            if (value == null)
            {
                // A null passes through, and string.Format writes it as an empty string, giving
                // ''.
                return null;
            }
            return value.Replace("'", "''").Replace("\u2018", "\u2018\u2018").Replace("\u2019", "\u2019\u2019");
        }

    }

    /// <summary>
    /// Holds the current settings and their validity flags. Refresh fills them from the local file,
    /// and the protected setters limit changes to this class and derived classes.
    /// </summary>
    public class CustomConfigurationBase
    {
        /// <summary>
        /// Defaults are used when no settings file can be read and when a default configuration is
        /// saved.
        /// </summary>
        public const string clientOptFilenameDefault = "dsm.opt";
        public const string clientAcceptorServiceNameDefault = "TSM Client Acceptor";
        public const string clientAgentServiceNameDefault = "TSM Remote Client Agent";
        public const string clientAcceptorHttpPortDefault = "1581";    // Custom port #
        public const string fcmOptFilenameDefault = "custom.opt";
        public const string fcmAcceptorServiceNameDefault = "Custom Client Acceptor";
        public const string fcmAgentServiceNameDefault = "Custom Remote Client Agent";
        public const string fcmAcceptorHttpPortDefault = "1582";    // Custom port #

        public bool IsDefaultConfiguration { get; protected set; }
        public bool IsValidConfiguration { get; protected set; }
        public bool IsValidClientNodeName { get; protected set; }
        public bool IsValidClientOptFilename { get; protected set; }
        public bool IsValidClientAcceptorServiceName { get; protected set; }
        public bool IsValidClientAcceptorHttpPort { get; protected set; }
        public bool IsValidClientAgentServiceName { get; protected set; }
        public CustomConfigurationSettings Settings { get; protected set; }
        public List<TsmServiceInfo> CadServiceList { get; protected set; }

        /// <summary>
        /// Order matters: Settings and CadServiceList must be set before the checks below, because
        /// the validators read both.
        /// </summary>
        public void Refresh() {
            Tm.TraceEnter(Tm.TraceFm);
            try {
                string errMsg = "";
                Settings = GetSettings();
                // Loaded before the port check, which looks for ports already used by other
                // acceptor services.
                CadServiceList = TsmServiceUtils.GetTsmServices(TsmServiceType.ClientAcceptors);
                IsDefaultConfiguration = ConfigurationIsDefault();
                IsValidConfiguration = ConfigurationIsValid();
                // If an exception occurs partway through, the flags not yet reached keep their
                // previous values.
                IsValidClientNodeName = ClientNodeNameIsValid(Settings.ClientNodeName);
                IsValidClientOptFilename = ClientOptFilenameIsValid(Settings.ClientOptFilename);
                IsValidClientAcceptorServiceName = ClientAcceptorServiceNameIsValid(Settings.ClientAcceptorServiceName);
                IsValidClientAcceptorHttpPort = ClientAcceptorHttpPortIsValid(Settings.ClientAcceptorHttpPort, Settings.ClientAcceptorServiceName, ref errMsg);
                IsValidClientAgentServiceName = ClientAgentServiceNameIsValid(Settings.ClientAgentServiceName);
            } catch (Exception ex) {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            Tm.TraceReturn(Tm.TraceFm);
            return;
        }

        /// <summary>
        /// Writes machine-name-based defaults to the settings file, replacing any existing
        /// contents; it does not refresh the loaded state.
        /// </summary>
        public bool SaveDefaultConfiguration() {
            return SaveSettings(CreateDefaultConfigurationSettings());
        }

        public bool SaveCustomConfiguration(CustomConfigurationSettings ccs)
        {
            return SaveSettings(ccs);
        }

        /// <summary>
        /// Valid means between 1 and 64 characters; content is not checked.
        /// </summary>
        public bool ClientNodeNameIsValid(string nodeName)
        {
            bool isValid = !(String.IsNullOrEmpty(nodeName));
            // Node name has to be 64 characters or fewer
            if (isValid)
            {
                isValid = (nodeName.Length <= 64);
            }
            return isValid;
        }

        /// <summary>
        /// The name must end in .opt in any letter case and include no directory part. For example,
        /// "dsm.opt" and "a.OPT" pass, while "dsm.txt" and "C:\cfg\dsm.opt" fail.
        /// </summary>
        public bool ClientOptFilenameIsValid(string optFilename)
        {
            bool isValid = !(String.IsNullOrEmpty(optFilename));
            if (isValid)
            {
                // The extension must be four characters, including the dot.
                isValid = (System.IO.Path.GetExtension(optFilename).Length == ".opt".Length);
            }
            if (isValid)
            {
                isValid = (System.IO.Path.GetExtension(optFilename).ToLowerInvariant().Equals(System.IO.Path.GetExtension(clientOptFilenameDefault)));
            }
            if (isValid)
            {
                isValid = (System.IO.Path.GetDirectoryName(optFilename).Count() == 0);
            }
            return isValid;
        }

        public bool ClientAcceptorServiceNameIsValid(string clientAcceptorServiceName) {
            return !(String.IsNullOrEmpty(clientAcceptorServiceName));
        }

        /// <summary>
        /// Checks that the port is non-empty, an integer from 1000 through 32767, and not taken by
        /// another acceptor service. For example, "1581" passes, "999" and "abc" fail, and so does
        /// "1581" when a differently named service already uses it.
        /// </summary>
        public bool ClientAcceptorHttpPortIsValid(string clientAcceptorHttpPort, string clientAcceptorServiceName, ref string errMsg) {
            bool isValid = !(String.IsNullOrEmpty(clientAcceptorHttpPort));
            // Passing null for errMsg turns message reporting off; otherwise the message starts
            // out cleared.
            if (errMsg != null)
            {
                errMsg = String.Empty;
            }
            if (!isValid)
            {
                Tm.TraceInformation(Tm.TraceFm, "Not valid - no http port value");
            }
            else
            {
                int port = 0;
                isValid = (Int32.TryParse(clientAcceptorHttpPort, out port));
                if (!isValid)
                {
                    Tm.TraceInformation(Tm.TraceFm, "Not valid - could not parse port value");
                }
                else
                {
                    isValid = (port >= 1000 && port <= 32767);
                }
                if (!isValid && errMsg != null)
                {
                    errMsg = Fm.Resources.Messages.FmString.AValidClientAcceptorServiceHttpPortIsRequired;
                }
            }
            if (isValid)
            {
                // A conflict needs the same port string on a service whose name differs, ignoring
                // case. The service being configured may keep its own current port.
                isValid = (!CadServiceList.Any(x => x.HttpPort == clientAcceptorHttpPort && !x.ServiceName.Equals(clientAcceptorServiceName, StringComparison.InvariantCultureIgnoreCase)));
                if (!isValid && errMsg != null)
                {
                    errMsg = Fm.Resources.Messages.FmString.ClientAcceptorServiceHttpPortConflict;
                }
            }
            if (!isValid && errMsg != null)
            {
                Tm.TraceInformation(Tm.TraceFm, String.Format("Not valid - {0}", errMsg));
            }
            return isValid;
        }

        public bool ClientAgentServiceNameIsValid(string clientAgentServiceName) {
            return !(String.IsNullOrEmpty(clientAgentServiceName));
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, tracing which field
        /// failed. A null customSettings throws inside the try and yields false.
        /// </summary>
        public bool ConfigurationSettingsIsValid(CustomConfigurationSettings customSettings)
        {
            string errMsg = "";
            bool isValid = false;
            try
            {
                isValid = ClientNodeNameIsValid(customSettings.ClientNodeName);
                if (!isValid)
                {
                    Tm.TraceInformation(Tm.TraceFm, String.Format("Not valid - node name: {0}", customSettings.ClientNodeName));
                }
                else
                {
                    isValid = ClientOptFilenameIsValid(customSettings.ClientOptFilename);
                    if (!isValid)
                    {
                        Tm.TraceInformation(Tm.TraceFm, String.Format("Not valid - opt file name: {0}", customSettings.ClientOptFilename));
                    }
                    else
                    {
                        isValid = ClientAcceptorServiceNameIsValid(customSettings.ClientAcceptorServiceName);
                        if (!isValid)
                        {
                            Tm.TraceInformation(Tm.TraceFm, String.Format("Not valid - cad name: {0}", customSettings.ClientAcceptorServiceName));
                        }
                        else
                        {
                            isValid = ClientAcceptorHttpPortIsValid(customSettings.ClientAcceptorHttpPort, customSettings.ClientAcceptorServiceName, ref errMsg);
                            if (!isValid)
                            {
                                Tm.TraceInformation(Tm.TraceFm, String.Format("Not valid - http port: {0} - {1}", customSettings.ClientAcceptorHttpPort, errMsg));
                            }
                            else
                            {
                                isValid = ClientAgentServiceNameIsValid(customSettings.ClientAgentServiceName);
                                if (!isValid)
                                {
                                    Tm.TraceInformation(Tm.TraceFm, String.Format("Not valid - agent name: {0}", customSettings.ClientAgentServiceName));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            return isValid;
        }

        /// <summary>
        /// Node name defaults to this machine's name; the other four values come from the client
        /// constants above.
        /// </summary>
        private CustomConfigurationSettings CreateDefaultConfigurationSettings()
        {
            return new CustomConfigurationSettings
            {
                ClientNodeName = Environment.MachineName,
                ClientOptFilename = clientOptFilenameDefault,
                ClientAcceptorServiceName = clientAcceptorServiceNameDefault,
                ClientAgentServiceName = clientAgentServiceNameDefault,
                ClientAcceptorHttpPort = clientAcceptorHttpPortDefault
            };
        }

        private bool ConfigurationIsValid()
        {
            bool isValid = ConfigurationSettingsIsValid(Settings);
            return isValid;
        }

        /// <summary>
        /// Each comparison runs only while all earlier ones matched. Names and filename are
        /// compared ignoring case, and the port string must match exactly.
        /// </summary>
        private bool ConfigurationIsDefault() {
            bool isDefault = true;
            try {
                if (isDefault)
                {
                    isDefault = Settings.ClientNodeName.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
                }
                if (isDefault)
                {
                    isDefault = Settings.ClientOptFilename.Equals(clientOptFilenameDefault, StringComparison.OrdinalIgnoreCase);
                }
                if (isDefault)
                {
                    isDefault = Settings.ClientAcceptorServiceName.Equals(clientAcceptorServiceNameDefault, StringComparison.OrdinalIgnoreCase);
                }
                if (isDefault)
                {
                    isDefault = Settings.ClientAcceptorHttpPort.Equals(clientAcceptorHttpPortDefault);
                }
                if (isDefault)
                {
                    isDefault = Settings.ClientAgentServiceName.Equals(clientAgentServiceNameDefault, StringComparison.OrdinalIgnoreCase);
                }
            } catch (Exception ex) {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            return isDefault;
        }

        private bool SettingsFileExists()
        {
            return System.IO.File.Exists(Files.FcmCustomConfigurationFile);
        }

        /// <summary>
        /// A missing, empty or unreadable file gives default settings, so Refresh always has a
        /// non-null Settings.
        /// </summary>
        private CustomConfigurationSettings GetSettings() {
            var settings = Load(Files.FcmCustomConfigurationFile);
            if (settings == null) {
                settings = CreateDefaultConfigurationSettings();
            }
            return settings;
        }

        /// <summary>
        /// Protected so CustomConfiguration can write locally without the public wrappers.
        /// </summary>
        protected bool SaveSettings(CustomConfigurationSettings settings) {
            return Save(Files.FcmCustomConfigurationFile, settings);
        }

        /// <summary>
        /// Returns false for null settings or any write failure. A null field also makes the
        /// XAttribute constructor throw, which is caught here.
        /// </summary>
        private bool Save(string filename, CustomConfigurationSettings settings)
        {
            bool isSaved = false;

            try
            {
                if (settings != null)
                {
                    // File layout: a root element holding one CustomConfigurationSettings element,
                    // with each setting stored as an attribute.
                    XElement cs = new XElement("FlashCopy-Manager",
                                          new XElement("CustomConfigurationSettings",
                                                       new XAttribute("ClientNodeName", settings.ClientNodeName),
                                                       new XAttribute("ClientOptFilename", settings.ClientOptFilename),
                                                       new XAttribute("ClientAcceptorServiceName", settings.ClientAcceptorServiceName),
                                                       new XAttribute("ClientAcceptorHttpPort", settings.ClientAcceptorHttpPort),
                                                       new XAttribute("ClientAgentServiceName", settings.ClientAgentServiceName)));
                    if (cs != null)
                    {
                        // XElement.Save creates the file or overwrites an existing one.
                        cs.Save(filename);
                        isSaved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            return isSaved;
        }

        /// <summary>
        /// Returns null when the filename is blank, the file is missing, it has no
        /// CustomConfigurationSettings element, or parsing throws.
        /// </summary>
        private CustomConfigurationSettings Load(string filename) {
            Tm.TraceEnter(Tm.TraceFm);
            CustomConfigurationSettings settings = null;
            List<CustomConfigurationSettings> settingsList = null;

            try {
                if (String.IsNullOrWhiteSpace(filename)) {
                    Tm.TraceInformation(Tm.TraceFm, String.Format("The configuration filename is empty"));
                } else if (!System.IO.File.Exists(filename)) {
                    Tm.TraceInformation(Tm.TraceFm, String.Format("The configuration file does not exist - {0}", filename));
                } else {
                    XElement fullConfigurationFile = XElement.Load(filename);

                    if (fullConfigurationFile != null)
                    {
                        // Reads only direct children of the root. A missing attribute becomes an
                        // empty string, so it fails validation later instead of causing a null
                        // error.
                        settingsList = (from el in fullConfigurationFile.Elements("CustomConfigurationSettings")
                                       select new CustomConfigurationSettings
                                       {
                                           ClientNodeName = (string)el.Attribute("ClientNodeName") ?? String.Empty,
                                           ClientOptFilename = (string)el.Attribute("ClientOptFilename") ?? String.Empty,
                                           ClientAcceptorServiceName = (string)el.Attribute("ClientAcceptorServiceName") ?? String.Empty,
                                           ClientAcceptorHttpPort = (string)el.Attribute("ClientAcceptorHttpPort") ?? String.Empty,
                                           ClientAgentServiceName = (string)el.Attribute("ClientAgentServiceName") ?? String.Empty,
                                       }).ToList();
                        if (settingsList != null && settingsList.Count > 0)
                        {
                            // When several elements exist, only the first is used.
                            settings = settingsList[0];
                        }
                        else
                        {
                            Tm.TraceInformation(Tm.TraceFm, String.Format("Unable to process custom configuration settings file: {0}", filename));
                        }
                    }
                }
            } catch (Exception ex) {
                Tm.TraceException(Tm.TraceFm, ex);
            }
            Tm.TraceReturn(Tm.TraceFm);
            return settings;
        }
    }
}
