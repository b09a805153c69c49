namespace Valmebex.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Valmebex.Diagnostics.Tracing;

    /// <summary>
    /// Good practice to keep the TraceFunctionality according to the API Documentation, but this is way too
    /// much information that would need to be traced. These are just source code comments to remind developers
    /// to follow this approach.
    ///
    /// TraceEnter, TraceReturn all methods enter and return
    /// TraceException, TraceInformation, TraceWarning, TraceError when applicable
    /// </summary>
    public sealed class MmcCmdLineOptionsManager : IDisposable
    {
        /// <summary>
        /// Singleton Instance of the MmcCmdLineOptions Manager
        /// </summary>
        static readonly MmcCmdLineOptionsManager _instance = new MmcCmdLineOptionsManager();

        /// <summary>
        /// Gets or sets the DpFileSystemOptFile which is the value passed by Service Manager used to store
        /// machine specific information such as ProtectedPath, UserNames, Password, Encryption Certificate
        /// Thumbprint, etc. in Windows Authentication Store
        /// </summary>
        public static string DpFileSystemOptFile { get; set; }

        /// <summary>
        /// Gets or sets the DpFileSystemCfgFile which is the value passed by Service Manager used to configure
        /// the DPA for a specific file system agent
        /// </summary>
        public static string DpFileSystemCfgFile { get; set; }

        /// <summary>
        /// Gets or sets the FsConfigFile.
        /// </summary>
        public static string FsConfigFile { get; set; }

        /// <summary>
        /// Gets or sets the FcmCustomConfigFile.
        /// </summary>
        public static string FcmCustomConfigFile { get; set; }

        /// <summary>
        /// Gets or sets the DpSqlOptFile which is the value passed by Service Manager used to store
        /// machine specific information such as ProtectedPath, UserNames, Password, Encryption Certificate
        /// Thumbprint, etc. in Windows Authentication Store
        /// </summary>
        public static string DpSqlOptFile { get; set; }

        /// <summary>
        /// Gets or sets the DpSqlCfgFile which is the value passed by Service Manager used to configure
        /// the DPA for a specific Sql agent
        /// </summary>
        public static string DpSqlCfgFile { get; set; }

        /// <summary>
        /// Gets or sets the DpExchangeOptFile which is the value passed by Service Manager used to store
        /// machine specific information such as ExchangeServerName, ExchangeServerType, Per Mailbox and Public Folder
        /// encryption data etc. in Windows Authentication Store
        /// </summary>
        public static string DpExchangeOptFile { get; set; }

        /// <summary>
        /// Gets or sets the DpExchangeCfgFile which is the value passed by Service Manager used to configure
        /// the DPA for a specific Exchange agent
        /// </summary>
        public static string DpExchangeCfgFile { get; set; }

        /// <summary>
        /// Gets or sets the VssRequestorOptFile which is the value passed by Service Manager used to store
        /// encrypted user names and passwords for VSS Servers in Windows Authentication Store
        /// </summary>
        public static string VssRequestorOptFile { get; set; }

        /// <summary>
        /// Gets or sets the status of the command line options check .  If this is set to false then one or
        /// more options were not valid.  This member shall be set to true unless we detect options that we
        /// know are wrong
        /// </summary>
        public static bool CommandLineOptionsGood { get; set; }

        /// <summary>
        /// Gets or sets the bad command line parameter if CommandLineOptionsGood is set to False
        /// </summary>
        public static string BadCommandLineParameter { get; set; }

        /// <summary>
        /// Gets or sets the status of the command line files check.  If this is set to false then one or
        /// more files was not found at the specified path or in the same folder as the dll.  This member
        /// is used by the command line program to determine the next steps
        /// </summary>
        public static bool CommandLineFilesGood { get; set; }

        /// <summary>
        /// Gets or sets the bad command line file if CommandLineFilesGood is set to False
        /// </summary>
        public static string BadCommandLineFile { get; set; }

        /// <summary>
        /// Gets or sets the status of the sql instance command line.  If this is set to false then one or
        /// more parameters may not be valid .  This member is used by the command line program to determine the next
        /// steps
        /// </summary>
        public static bool CommandLineSQLInstancesGood { get; set; }

        /// <summary>
        /// Gets or sets the List of SqlInstanceNames passed and validated by parameter -SqlInstance
        /// </summary>
        public static List<string> SqlInstanceNames { get; set; }

        /// <summary>
        /// Gets or sets the List of AvailableSqlInstanceNames decoded to a format that can be passed as a parameter
        /// </summary>
        public static List<string> AvailableSqlInstanceNames { get; set; }

        /// <summary>
        /// Gets or sets the List of UnAvailableSqlInstanceNames decoded to a format that can be passed as a parameter
        /// </summary>
        public static List<string> UnavalabeSqlInstanceNames { get; set; }

        /// <summary>
        /// Initializes a new instance of the MmcCmdLineOptionsManager class.
        /// This is a singleton and the .Net framework will handle the lifetime of this
        /// object.  DO NOT declare with using statement
        /// </summary>
        MmcCmdLineOptionsManager()
        {
            // The constructor runs once, from the static field initializer, the first time the
            // class is touched, and fills only static properties. All parsing and file checks
            // happen here, so any exception thrown here surfaces as a TypeInitializationException
            // and leaves the class unusable for the life of the process.
            Tm.TraceEnter(Tm.TraceFm);

            Tm.TraceInformation(Tm.TraceFm, "CommandLine: {0}", Environment.CommandLine);

            // These flags start true and are only ever cleared, never set back. Each Bad...
            // property keeps the first failure found, because the clearing checks below test the
            // flag first.
            CommandLineOptionsGood = true;
            CommandLineFilesGood = true;
            CommandLineSQLInstancesGood = true;
            // These lists start empty rather than null so that the string.Join trace below and
            // callers can enumerate them even when no SQL instance option was given.
            SqlInstanceNames = new List<string>();
            AvailableSqlInstanceNames = new List<string>();
            UnavalabeSqlInstanceNames = new List<string>();

            // The first element is the executable path itself. It has no '=' and is let through by
            // the mmc executable check in the else branch, together with the .msc console file and
            // the author mode switch.
            foreach (var arg in Environment.GetCommandLineArgs())
            {
                string tag;
                string value;
                bool checkIfFileExists = false;

                // Only an argument with exactly one '=' is a tag/value pair. An argument such as
                // "-X=a=b" splits into three parts, falls to the else branch, and is reported as a
                // bad parameter.
                if (this.TagValueFromArg(arg, out tag, out value))
                {
                    string rootedPath;
                    bool optionSet = this.SetOptionFromTagValue(tag, value, out rootedPath, out checkIfFileExists);

                    // The existence check runs only while no missing file has been found yet.
                    // Later missing files are neither checked nor reported, so BadCommandLineFile
                    // names the first one.
                    if (optionSet && CommandLineFilesGood && checkIfFileExists)
                    {
                        if (!this.DoesFileExist(rootedPath))
                        {
                            CommandLineFilesGood = false;
                            BadCommandLineFile = rootedPath;
                        }
                    }

                    // A well formed tag that matches no known parameter is reported here. Only the
                    // first such argument is kept.
                    if (!optionSet && CommandLineOptionsGood) 
                    {
                        CommandLineOptionsGood = false;
                        BadCommandLineParameter = arg;
                    }
                }
                else if (!arg.Trim().EndsWith(Constants.parammmcExcecutable, StringComparison.OrdinalIgnoreCase) &&
                         !arg.Trim().EndsWith(Constants.paramMsc, StringComparison.OrdinalIgnoreCase) &&
                         String.Compare(arg, Constants.paramAuthorMode, ignoreCase: true) != 0 &&
                         CommandLineOptionsGood)
                {
                    CommandLineOptionsGood = false;
                    BadCommandLineParameter = arg;
                }
            }

            Tm.TraceInformation(Tm.TraceFm, "DpFileSystemOptFile -> {0}", DpFileSystemOptFile);
            Tm.TraceInformation(Tm.TraceFm, "DpFileSystemCfgFile -> {0}", DpFileSystemCfgFile);
            Tm.TraceInformation(Tm.TraceFm, "FsConfigFile        -> {0}", FsConfigFile);
            Tm.TraceInformation(Tm.TraceFm, "FcmCustomConfigFile -> {0}", FcmCustomConfigFile);
            Tm.TraceInformation(Tm.TraceFm, "DpSqlOptFile        -> {0}", DpSqlOptFile);
            Tm.TraceInformation(Tm.TraceFm, "DpSqlCfgFile        -> {0}", DpSqlCfgFile);
            Tm.TraceInformation(Tm.TraceFm, "DpExchangeOptFile   -> {0}", DpExchangeOptFile);
            Tm.TraceInformation(Tm.TraceFm, "DpExchangeCfgFile   -> {0}", DpExchangeCfgFile);
            Tm.TraceInformation(Tm.TraceFm, "VssRequestorOptFile -> {0}", VssRequestorOptFile);
            Tm.TraceInformation(Tm.TraceFm, "SqlInstanceNames    -> {0}", string.Join(",", SqlInstanceNames.ToArray()));
            Tm.TraceInformation(Tm.TraceFm, "CommandLineOptionsGood  -> {0}", CommandLineOptionsGood);
            Tm.TraceInformation(Tm.TraceFm, "BadCommandLineParameter -> {0}", BadCommandLineParameter);
            Tm.TraceInformation(Tm.TraceFm, "CommandLineFilesGood    -> {0}", CommandLineFilesGood);
            Tm.TraceInformation(Tm.TraceFm, "BadCommandLineFile      -> {0}", BadCommandLineFile);

            Tm.TraceReturn(Tm.TraceFm);
        }

        /// <summary>
        /// Finalizes an instance of the MmcCmdLineOptionsManager class.
        /// This method should never be called explicity only by the .Net framework.
        /// </summary>
        ~MmcCmdLineOptionsManager()
        {
            // Here to remind us that we own no unmanaged resources at this time
            // If we discover that we do (e.g. Trace), then we would need to
            // release those references here.
        }

        /// <summary>
        /// Releases resources held by this object. There are none to release at this time.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Checks if the file exists
        /// </summary>
        /// <param name="file">The Full path of the file to verify</param>
        /// <returns>True if the file exists on File System. False if it doesn't exist.</returns>
        bool DoesFileExist(string file)
        {
            Tm.TraceEnter(Tm.TraceFm);

            // File.Exists returns false, rather than throwing, for null, empty or malformed paths
            // and for files the caller may not read. A bad value therefore shows up as a missing
            // file, never as an exception.
            bool ret = File.Exists(file);

            Tm.TraceReturn(Tm.TraceFm);

            return ret;
        }

        /// <summary>
        /// If the file is not rooted then the defaultFolder is prepended to the path to build a full path. Otherwise
        /// this returns the value passed by user.
        ///
        /// This is done since the dpa was small and we wanted to store the files local to dp binaries. Powershell
        /// supports relative paths as is, so it's a requirement to have this support.
        /// </summary>
        /// <param name="defaultFolder">The Folder to prepend to file X</param>
        /// <param name="file">The File to check if it's a full path or relative</param>
        /// <param name="rootedPath">The full Path out parameter where the full path is available.</param>
        void GetRootedPath(string defaultFolder, string file, out string rootedPath)
        {
            Tm.TraceEnter(Tm.TraceFm);

            // The out value is preset to the raw input, so if Path.Combine throws (for example on
            // invalid path characters), the caller still receives the unmodified value. The error
            // is only traced.
            rootedPath = file;

            // Rooted values, including drive-relative ones such as "C:x", are kept as given. Only
            // plain relative names are placed under the agent's folder.
            if (!Path.IsPathRooted(file))
            {
                try
                {
                    rootedPath = Path.Combine(defaultFolder, file);
                }
                catch (Exception ex)
                {
                    Tm.TraceException(Tm.TraceFm, ex);
                }
            }

            Tm.TraceReturn(Tm.TraceFm);
        }

        /// <summary>
        /// Gets tag/value from command Line. Tag can be thought of as the command line parameter. Value as the
        /// value that the user passed.
        /// </summary>
        /// <param name="arg">Argument to Parse for Tag/Value</param>
        /// <param name="tag">Tag out parameter</param>
        /// <param name="value">Value out parameter</param>
        /// <returns>True if tag and value can be retrieved. False it there were parsing issues.</returns>
        bool TagValueFromArg(string arg, out string tag, out string value)
        {
            Tm.TraceEnter(Tm.TraceFm);

            Tm.TraceInformation(Tm.TraceFm, "Argument to Parse for Tag and Value -> {0}", arg);

            tag = string.Empty;
            value = string.Empty;
            bool ret = false;
            // Splitting keeps empty parts. "-X=" yields tag "-X" with an empty value, and "=v"
            // yields an empty tag; both still count as parsed.
            char[] charSeparators = new char[] { '=' };
            string[] elements = arg.Split(charSeparators);
            if (elements.Length == 2)
            {
                tag = elements[0];
                value = elements[1];

                Tm.TraceInformation(Tm.TraceFm, "Argument parsed Tag -> {0} Value -> {1}", tag, value);
                ret = true;
            }
            else
            {
                Tm.TraceInformation(Tm.TraceFm, "Argument cannot be parsed -> {0}", arg);
            }

            Tm.TraceReturn(Tm.TraceFm);

            return ret;
        }

        /// <summary>
        /// Creates the short name of a Param from its upper case letters
        /// </summary>
        /// <param name="param">Param whose shortname will be returned</param>
        /// <returns>Returns the short name for the param</returns>
        string GetShortcutFromParam(string param)
        {
            // The shortcut is the parameter's upper-case letters in order, so "SqlInstance" gives
            // "SI". A name with no capitals gives an empty shortcut.
            var shortparam = string.Empty;

            if (!string.IsNullOrEmpty(param))
            {
                for (int i = 0; i < param.Length; i++)
                {
                    // Iterate trough all elements in the params and if the char
                    // is upper, then we want to extract it.
                    if (char.IsUpper(param[i]))
                    {
                        shortparam += param[i];
                    }
                }
            }

            return shortparam;
        }

        /// <summary>
        /// Checks if the tag/parameter matches a defined parameter or not
        /// </summary>
        /// <param name="tag">Tag that was received from user</param>
        /// <param name="param">Parameter as defined in Constants.paramsomename constants</param>
        /// <returns>True if the tag/parameter matches a defined parameter. False otherwise.</returns>
        bool TagMatchesParam(string tag, string param)
        {
            Tm.TraceEnter(Tm.TraceFm);

            Tm.TraceInformation(Tm.TraceFm, "Param:{0} Tag:{1}", param, tag);

            bool ret = false;

            // Here we allow as valid params

            // "-" + NormalText
            // e.g -FsOptFile

            // "-" + ShortcutForNormalText
            // e.g -FO
            var longparamdash = Constants.parmdash + param;
            var shortparamdash = Constants.parmdash + GetShortcutFromParam(param);

            // "/" + NormalText
            // e.g /FsOptFile

            // "/" + ShortcutForNormalText
            // e.g /FO
            var longparamforwardslash = Constants.parmforwardslash + param;
            var shortparamforwardslash = Constants.parmforwardslash + GetShortcutFromParam(param);

            Tm.TraceInformation(Tm.TraceFm, "Valid Params -> {0},{1},{2},{3}", longparamdash, shortparamdash, longparamforwardslash, shortparamforwardslash);

            // A tag is accepted when it starts with the prefix plus the shortcut and is also a
            // substring of the prefix plus the full name, all case-insensitive. For a parameter
            // "Sql" (shortcut "S"), "-s", "/Sq" and "-SQL" match, while "-Sqlx" does not. An empty
            // shortcut makes the first test pass for any tag that starts with the prefix.
            if (tag.ToUpper().StartsWith(shortparamdash.ToUpper()) ||
               tag.ToUpper().StartsWith(shortparamforwardslash.ToUpper()))
            {
                if (longparamdash.ToUpper().Contains(tag.ToUpper()) ||
                    longparamforwardslash.ToUpper().Contains(tag.ToUpper()))
                {
                    ret = true;
                }
            }

            Tm.TraceInformation(Tm.TraceFm, "Tag is a valid param -> {0}", ret);
            Tm.TraceReturn(Tm.TraceFm);

            return ret;
        }

        /// <summary>
        /// Sets Properties in the object by recognizing the input tag.
        /// </summary>
        /// <param name="tag">Parameter that was passed by user.</param>
        /// <param name="value">Value that was passed by user.</param>
        /// <param name="rootedPath">The full rooted Path.</param>
        /// <param name="checkIfFileExists">Check is the file exists or not.</param>
        /// <returns>True if the parameter is recognized otherwise false.</returns>
        bool SetOptionFromTagValue(string tag, string value, out string rootedPath, out bool checkIfFileExists)
        {
            Tm.TraceEnter(Tm.TraceFm);

            // The option is recognized by the first parameter in this chain whose match succeeds.
            // Reordering the branches changes which property an ambiguous abbreviation sets.
            bool fValueIsValid = false;
            checkIfFileExists = false;
            // Options that are not file paths leave rootedPath as the raw value and
            // checkIfFileExists false, so the caller skips the existence check for them.
            rootedPath = value;

            if (this.TagMatchesParam(tag, Constants.parmfsconfigFile))
            {
                // Each relative file path is resolved against its agent's own folder, so the same
                // relative name points at different files for different options.
                this.GetRootedPath(Folders.DpFileSystemFolder, value, out rootedPath);

                // A repeated option overwrites the earlier value, so the last occurrence wins.
                // Every occurrence is still checked for existence.
                DpFileSystemCfgFile = rootedPath;
                checkIfFileExists = true;
                fValueIsValid = true;
            }
            else if (this.TagMatchesParam(tag, Constants.paramsqlconfigFile))
            {
                this.GetRootedPath(Folders.DpSqlFolder, value, out rootedPath);

                DpSqlCfgFile = rootedPath;
                checkIfFileExists = true;
                fValueIsValid = true;
            }
            else if (this.TagMatchesParam(tag, Constants.paramexcconfigFile))
            {
                this.GetRootedPath(Folders.DpExchangeFolder, value, out rootedPath);

                DpExchangeCfgFile = rootedPath;
                checkIfFileExists = true;
                fValueIsValid = true;
            }
            else if (this.TagMatchesParam(tag, Constants.paramfsoptFile))
            {
                this.GetRootedPath(Folders.DpFileSystemFolder, value, out rootedPath);

                DpFileSystemOptFile = rootedPath;
                checkIfFileExists = true;
                fValueIsValid = true;
            }
            else if (this.TagMatchesParam(tag, Constants.paramsqloptFile))
            {
                this.GetRootedPath(Folders.DpSqlFolder, value, out rootedPath);

                DpSqlOptFile = rootedPath;
                checkIfFileExists = true;
                fValueIsValid = true;
            }
            else if (this.TagMatchesParam(tag, Constants.paramexcoptFile))
            {
                this.GetRootedPath(Folders.DpExchangeFolder, value, out rootedPath);

                DpExchangeOptFile = rootedPath;
                checkIfFileExists = true;
                fValueIsValid = true;
            }
            else if (this.TagMatchesParam(tag, Constants.paramsqlinstanceNames))
            {
                char[] charSeparators = new char[] { ',' };
                // This replaces any earlier list, so only the last instance option counts. Empty
                // entries are kept: "A,,B" gives three names, one of them empty. The names are not
                // validated here, and the available and unavailable lists are not touched.
                SqlInstanceNames = new List<string>(value.Split(charSeparators));
                fValueIsValid = true;
            } 
            else if (this.TagMatchesParam(tag, Constants.paramfcmcustomconfigfile))
            {
                // The custom config file is resolved against the file system agent folder, like
                // the file system options above.
                this.GetRootedPath(Folders.DpFileSystemFolder, value, out rootedPath);

                FcmCustomConfigFile = rootedPath;
                checkIfFileExists = true;
                fValueIsValid = true;
            }

            Tm.TraceReturn(Tm.TraceFm);

            return fValueIsValid;
        }
    }
}
