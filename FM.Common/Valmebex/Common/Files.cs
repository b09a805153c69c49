namespace Valmebex.Common
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Fm.Diagnostics.Tracing;

    /// <summary>
    /// FlashCopyManager Files
    /// </summary>
    public class Files
    {
        /// <summary>
        /// Every path getter in this class goes through PathCombine, so it returns null rather than
        /// throwing when its folder is null or empty. Callers must check for null before opening,
        /// deleting or passing the result on.
        /// </summary>
        private const string _DefaultExchangeCfgFilename = "tdpexc.cfg";
        private static string _DefaultSqlCfgFilename = "tdpsql.cfg";
        /// <summary>
        /// This is the same file name as _DefaultFsConfigFilename. By default FsConfigFile and
        /// DpFileSystemCfgFile both resolve to it, so changing only one constant makes the two
        /// properties point at different files.
        /// </summary>
        private const string _DefaultFileSystemCfgFilename = "fcmcfg.xml";
        private const string _DefaultOptionFilename = "dsm.opt";
        /// <summary>
        /// Only the config-file getters and the *Default properties use these folder constants.
        /// Letter case does not matter, since Windows paths compare case-insensitively.
        /// </summary>
        private const string _DefaultDpExchangeFolder = @"c:\program files\taltavel\tsm\tdpexchange";
        private const string _DefaultDpSqlFolder = @"C:\Program Files\Taltavel\tsm\TDPSql";
        private const string _DefaultCustomConfigurationFilename = @"CustomConfiguration.xml";
        private const string _DefaultFsConfigFilename = @"fcmcfg.xml";

        // properties............................................

        /// <summary>
        /// .Net trace file for FmExchange api
        /// </summary>
        public static string TraceFileExc
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFileExc.trc");
            }
        }

        /// <summary>
        /// .Net trace file for FmSql api
        /// </summary>
        public static string TraceFileSql
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFileSql.trc");
            }
        }

        /// <summary>
        /// .Net trace file for FmFileSystem api
        /// </summary>
        public static string TraceFileFs
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFileFs.trc");
            }
        }

        /// <summary>
        /// This is kept separate from TraceFileExc so that the two traces never write into the same
        /// file in the shared snapin folder.
        /// </summary>
        public static string TraceFileExcAPI
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFileExcAPI.trc");
            }
        }

        public static string TraceFileSqlAPI
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFileSqlAPI.trc");
            }
        }

        public static string TraceFileFsAPI
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFileFsAPI.trc");
            }
        }

        /// <summary>
        /// .Net trace file for the agent
        /// </summary>
        public static string TraceFileAgent
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFileAgent.trc");
            }
        }
        
        /// <summary>
        /// .Net trace file for the MMC snapin
        /// </summary>
        public static string TraceFileMMC
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TraceFm.trc");
            }
        }

        /// <summary>
        /// Manager snapin file where state is saved when view is saved/loaded.
        /// </summary>
        public static string TreeViewDataFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "TreeViewData.Xml");
            }
        }

        /// <summary>
        /// FlashCopyManager for File Systems configuration file.
        /// </summary>
        public static string FsConfigFile
        {
            get
            {
                string fsConfigFile = string.Empty;
                // Resolution order: a null, empty or whitespace override gives the default name in
                // DpFileSystemFolder. A rooted override is used as it is. Anything else is joined
                // to the folder, so "cfg\a.xml" with folder C:\X gives C:\X\cfg\a.xml. A
                // drive-relative "\a.xml" counts as rooted and is used unchanged.
                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.FsConfigFile))
                {
                    // Not specified => use default location
                    fsConfigFile = PathCombine(Folders.DpFileSystemFolder, _DefaultFsConfigFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.FsConfigFile))
                {
                    // Fully qualified path is present
                    fsConfigFile = MmcCmdLineOptionsManager.FsConfigFile;
                }
                else
                {
                    // Path is relative
                    fsConfigFile = PathCombine(Folders.DpFileSystemFolder, MmcCmdLineOptionsManager.FsConfigFile);
                }

                return fsConfigFile;
            }
        }

        /// <summary>
        /// FlashCopyManager snapin favorite links file.
        /// </summary>
        public static string FavoriteLinksFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "FavoriteLinks.xml");
            }
        }

        /// <summary>
        /// Check if a file is locked.
        /// </summary>
        /// <param name="fullPathname">File to check.</param>
        /// <returns>True if already locked.</returns>
        public static bool IsLocked(string fullPathname)
        {
            // Any failure to open the file counts as locked, including a missing file, an invalid
            // path or denied access. A true result therefore only means the file could not be
            // opened for reading just now.
            bool fLocked = false;
            FileStream stream = null;

            try
            {
                FileInfo info = new FileInfo(fullPathname);
                // OpenRead shares read access only, so it fails while another handle holds write
                // access to the file.
                stream = info.OpenRead();
                fLocked = false;
            }
            catch (Exception)
            {
                fLocked = true;
            }
            finally
            {
                if (stream != null)
                {
                    // The stream is closed in finally so that the check itself does not leave the
                    // file held open.
                    stream.Close();
                }
            }

            return fLocked;
        }

        /// <summary>
        /// FlashCopyManager snapin license file.
        /// </summary>
        public static string FcmLicenseFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "fcmclient.lic");
            }
        }

        /// <summary>
        /// FlashCopyManager license file on the installation media.
        /// </summary>
        public static string FcmLicenseFileOnMedia
        {
            get
            {
                string platformFolderName;
                // The comparison is exact and case-sensitive. Any platform string other than "x64"
                // selects the "Program Files" layout on the media.
                if (StringUtils.GetPlatform().Equals("x64"))
                {
                    platformFolderName = @"enu\Program Files 64\Taltavel\FlashCopyManager\fcmclient.lic";
                }
                else
                {
                    platformFolderName = @"enu\Program Files\Taltavel\FlashCopyManager\fcmclient.lic";
                }
                // The result is null when the media folder is unknown, so callers cannot assume
                // the license can be copied from media.
                return PathCombine(Folders.FmMediaFolderMmc, platformFolderName);
            }
        }

        /// <summary>
        /// DP for SQL Server license file.
        /// </summary>
        public static string DpSqlLicenseFile
        {
            get
            {
                return PathCombine(Folders.DpSqlFolder, "sqlclient.lic");
            }
        }

        /// <summary>
        /// DP for SQL Server license file.
        /// </summary>
        public static string DpSqlLicenseFileDefault
        {
            get
            {
                // This fixed install path ignores Folders.DpSqlFolder and command-line overrides.
                // Apart from letter case it matches _DefaultDpSqlFolder.
                return PathCombine(@"c:\program files\taltavel\tsm\tdpsql", "sqlclient.lic");
            }
        }

        // FlashCopyManager installation media for DP SQL license file
        public static string DpSqlLicenseFileOnMedia
        {
            get
            {
                string platformFolderName;
                if (StringUtils.GetPlatform().Equals("x64"))
                {
                    platformFolderName = @"enu\Program Files 64\Taltavel\TSM\TDPSql\sqlclient.lic";
                }
                else
                {
                    platformFolderName = @"enu\Program Files\Taltavel\TSM\TDPSql\sqlclient.lic";
                }
                return PathCombine(Folders.FmMediaFolderDpSql, platformFolderName);
            }
        }

        /// <summary>
        /// FlashCopyManager snapin Taltavel Storage Manager for Virtual Environments license file.
        /// </summary>
        public static string DpVmwareLicenseFile
        {
            get
            {
                return PathCombine(Folders.DpVmwareLicenseFolder, "tdp4vmw.lic");
            }
        }

        /// <summary>
        /// FlashCopyManager snapin  Taltavel Storage Manager for Virtual Environments (Hyper-V) license file.
        /// </summary>
        public static string DpHypervLicenseFile
        {
            get
            {
                return PathCombine(Folders.DpHypervLicenseFolder, "tdp4hyperv.lic");
            }
        }

        /// <summary>
        /// FlashCopyManager snapin Taltavel Storage Manager for Exchange license file.
        /// </summary>
        public static string DpExchangeLicenseFile
        {
            get
            {
                return PathCombine(Folders.DpExchangeFolder, "excclient.lic");
            }
        }

        /// <summary>
        /// DP for Exchange license file.
        /// </summary>
        public static string DpExchangeLicenseFileDefault
        {
            get
            {
                // This uses the built-in default folder only, even when Folders.DpExchangeFolder
                // points somewhere else.
                return PathCombine(_DefaultDpExchangeFolder, "excclient.lic");
            }
        }

        //  Media for Taltavel Storage Manager for Exchange license file
        public static string DpExchangeLicenseFileOnMedia
        {
            get
            {
                string platformFolderName;
                if (StringUtils.GetPlatform().Equals("x64"))
                {
                    platformFolderName = @"enu\Program Files 64\Taltavel\TSM\TDPExchange\excclient.lic";
                }
                else
                {
                    platformFolderName = @"enu\Program Files\Taltavel\TSM\TDPExchange\excclient.lic";
                }
                return PathCombine(Folders.FmMediaFolderDpExchange, platformFolderName);
            }
        }

        public static string TsmConfigurationMacroFile
        {
            get
            {
                // Create TSM provisioning folder if it doesn't already exist.
                // This folder will be used to place temporary provisining files.
                try
                {
                    // Reading this property has a side effect: it tries to create the provisioning
                    // folder. A failure is only traced and the path is still returned, so later
                    // writes to it may fail. When the folder is null, CreateDirectory throws
                    // ArgumentNullException, which is caught here, and PathCombine then returns
                    // null.
                    if (!Directory.Exists(Folders.FmSnapinProvisioningFolder))
                    {
                        Directory.CreateDirectory(Folders.FmSnapinProvisioningFolder);
                    }
                }
                catch (Exception e)
                {
                    Tm.TraceException(Tm.TraceFm, e);
                }
                return PathCombine(Folders.FmSnapinProvisioningFolder, "FcmTsmConfig.mac");
            }
        }

        public static string TsmSchedulerConfigurationMacroFile
        {
            get
            {
                // Create TSM provisioning folder if it doesn't already exist.
                // This folder will be used to place temporary provisining files.
                try
                {
                    // This getter has the same create-on-read side effect as
                    // TsmConfigurationMacroFile and gives the same null result when the folder is
                    // unknown.
                    if (!Directory.Exists(Folders.FmSnapinProvisioningFolder))
                    {
                        Directory.CreateDirectory(Folders.FmSnapinProvisioningFolder);
                    }
                }
                catch (Exception e)
                {
                    Tm.TraceException(Tm.TraceFm, e);
                }
                return PathCombine(Folders.FmSnapinProvisioningFolder, "FcmTsmSchConfig.mac");
            }
        }

        /// <summary>
        /// FlashCopyManager snapin SchedLaunch.
        /// </summary>
        public static string FmSchedLaunchExe
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "SchedLaunch");
            }
        }

        /// <summary>
        /// FlashCopyManager for SQL provisioning log file.
        /// </summary>
        public static string DpSqlProvisioningLogFile
        {
            get
            {
                // Unlike the macro-file getters, the provisioning log getters do not create the
                // folder. A writer must make sure it exists first, for example by reading
                // TsmConfigurationMacroFile.
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpSqlProvisioning.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Virtual Environments provisioning log file.
        /// </summary>
        public static string DpVmWareProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpRecoveryAgentProvisioning.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Exchange provisioning log file.
        /// </summary>
        public static string DpExcProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpExcProvisioning.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for File Systems provisioning log file.
        /// </summary>
        public static string DpFsProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpFsProvisioning.log");
            }
        }

        /// <summary>
        /// FlashCopyManager VSS provisioning log file.
        /// </summary>
        public static string VssProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "VssProvisioning.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for SQL language pack provisioning log file.
        /// </summary>
        public static string DpSqlLangPackProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpSqlProvisioningLangPack.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Virtual Environments language pack provisioning log file.
        /// </summary>
        public static string DpVmWareLangPackProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpRecoveryAgentProvisioningLangPack.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Exchange language pack provisioning log file.
        /// </summary>
        public static string DpExcLangPackProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpExcProvisioningLangPack.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for File Systems language pack provisioning log file.
        /// </summary>
        public static string DpFsLangPackProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "DpFsProvisioningLangPack.log");
            }
        }

        /// <summary>
        /// FlashCopyManager VSS language pack provisioning log file.
        /// </summary>
        public static string VssLangPackProvisioningLogFile
        {
            get
            {
                return PathCombine(Folders.FmSnapinProvisioningFolder, "VssProvisioningLangPack.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Taltavel Storage Manager for Databases file log.
        /// Fully qualified path to a file where DP for DB logs to.
        /// </summary>
        public static string DpSqlLogFile
        {
            get
            {
                // Log paths have no fallback folder. When DpSqlFolder is empty the result is null,
                // whereas DpSqlCfgFile falls back to the default install folder.
                return PathCombine(Folders.DpSqlFolder, "tdpsql.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Taltavel Storage Manager for Databases XML log file.
        /// Fully qualified path to an XML file where DP for DB logs to.
        /// </summary>
        public static string DpSqlXmlLogFile
        {
            get
            {
                return PathCombine(Folders.DpSqlFolder, "tdpsql.log.xml");
            }
        }

        /// <summary>
        /// FlashCopyManager for Taltavel Storage Manager for Exchange file log.
        /// Fully qualified path to a file where DP for Microsoft Exchange logs to.
        /// </summary>
        public static string DpExchangeLogFile
        {
            get
            {
                return PathCombine(Folders.DpExchangeFolder, "tdpexc.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Taltavel Storage Manager for Exchange XML log file.
        /// Fully qualified path to an XML file where DP for Microsoft Exchange logs to.
        /// </summary>
        public static string DpExchangeXmlLogFile
        {
            get
            {
                return PathCombine(Folders.DpExchangeFolder, "tdpexc.log.xml");
            }
        }

        /// <summary>
        /// FlashCopyManager for Taltavel Storage Manager for File Systems file log.
        /// Fully qualified path to a file where FlashCopyManager for File Systems logs to.
        /// </summary>
        public static string DpFileSystemLogFile
        {
            get
            {
                return PathCombine(Folders.DpFileSystemFolder, "fcm.log");
            }
        }

        /// <summary>
        /// FlashCopyManager for Taltavel Storage Manager for File Systems XML log file.
        /// Fully qualified path to an XML file where FlashCopyManager for File Systems logs to.
        /// </summary>
        public static string DpFileSystemXmlLogFile
        {
            get
            {
                return PathCombine(Folders.DpFileSystemFolder, "fcm.log.xml");
            }
        }

        /// <summary>
        /// VSS requestor option file.
        /// </summary>
        public static string VssRequestorOptFile
        {
            get
            {
                // A CustomConfiguration is constructed on every read. Nothing here catches a
                // failure during that construction, so an exception reaches the caller, unlike
                // failures inside PathCombine.
                CustomConfiguration cc = new CustomConfiguration();
                return PathCombine(Folders.BAClientFolder, cc.Settings.ClientOptFilename);
            }
        }

        /// <summary>
        /// DP for SQL Server option file.
        /// </summary>
        public static string DpSqlOptFile
        {
            get
            {
                string dpSqlOptFile = string.Empty;
                // The override rules are the same as for FsConfigFile. For example, "my.opt" with
                // DpSqlFolder C:\D gives C:\D\my.opt, while "D:\opts\my.opt" is returned
                // unchanged.
                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.DpSqlOptFile))
                {
                    // Not specified => use default location
                    dpSqlOptFile = PathCombine(Folders.DpSqlFolder, _DefaultOptionFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.DpSqlOptFile))
                {
                    // Fully qualified path is present
                    dpSqlOptFile = MmcCmdLineOptionsManager.DpSqlOptFile;
                }
                else
                {
                    // Path is relative
                    dpSqlOptFile = PathCombine(Folders.DpSqlFolder, MmcCmdLineOptionsManager.DpSqlOptFile);
                }

                return dpSqlOptFile;
            }
        }

        /// <summary>
        /// Default DP for SQL Server option file.
        /// </summary>
        public static string DefaultDpSqlOptFile
        {
            get
            {
                // This is always the default install location, whatever overrides or detected
                // folders are in effect.
                return PathCombine(@"c:\program files\taltavel\tsm\tdpsql", _DefaultOptionFilename);
            }
        }

        /// <summary>
        /// DP for Exchange option file.
        /// </summary>
        public static string DpExchangeOptFile
        {
            get
            {
                string dpExchangeOptFile = string.Empty;
                // A blank override falls back to dsm.opt in DpExchangeFolder. If that folder is
                // empty the result is null, because this getter does not fall back to the default
                // folder.
                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.DpExchangeOptFile))
                {
                    // Not specified => use default location
                    dpExchangeOptFile = PathCombine(Folders.DpExchangeFolder, _DefaultOptionFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.DpExchangeOptFile))
                {
                    // Fully qualified path is present
                    dpExchangeOptFile = MmcCmdLineOptionsManager.DpExchangeOptFile;
                }
                else
                {
                    // Path is relative
                    dpExchangeOptFile = PathCombine(Folders.DpExchangeFolder, MmcCmdLineOptionsManager.DpExchangeOptFile);
                }

                return dpExchangeOptFile;
            }
        }

        /// <summary>
        /// Default DP for Exchange option file.
        /// </summary>
        public static string DefaultDpExchangeOptFile
        {
            get
            {
                return PathCombine(_DefaultDpExchangeFolder, _DefaultOptionFilename);
            }
        }

        /// <summary>
        /// FlashCopyManager for File Systems option file.
        /// </summary>
        public static string DpFileSystemOptFile
        {
            get
            {
                string dpFilesystemOptFile = string.Empty;
                // The override rules are the same as for the SQL option file, with
                // DpFileSystemFolder as the base.
                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.DpFileSystemOptFile))
                {
                    // Not specified => use default location
                    dpFilesystemOptFile = PathCombine(Folders.DpFileSystemFolder, _DefaultOptionFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.DpFileSystemOptFile))
                {
                    // Fully qualified path is present
                    dpFilesystemOptFile = MmcCmdLineOptionsManager.DpFileSystemOptFile;
                }
                else
                {
                    // Path is relative
                    dpFilesystemOptFile = PathCombine(Folders.DpFileSystemFolder, MmcCmdLineOptionsManager.DpFileSystemOptFile);
                }

                return dpFilesystemOptFile;
            }
        }

        /// <summary>
        /// Default FlashCopyManager for File Systems option file.
        /// </summary>
        public static string DefaultDpFileSystemOptFile
        {
            get
            {
                return PathCombine(@"c:\program files\taltavel\flashcopymanager", _DefaultOptionFilename);
            }
        }

        /// <summary>
        /// DP for SQL Server config file.
        /// </summary>
        public static string DpSqlCfgFile
        {
            get
            {
                string dpSqlCfgFile = string.Empty;

                // Use the Data Protection folder if it is known, otherwise the default folder.
                string dpSqlFolder = string.IsNullOrEmpty(Folders.DpSqlFolder) ? _DefaultDpSqlFolder : Folders.DpSqlFolder;

                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.DpSqlCfgFile))
                {
                    // Not specified => use default location
                    dpSqlCfgFile = PathCombine(dpSqlFolder, _DefaultSqlCfgFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.DpSqlCfgFile))
                {
                    // Fully qualified path is present
                    dpSqlCfgFile = MmcCmdLineOptionsManager.DpSqlCfgFile;
                }
                else
                {
                    // Path is relative
                    dpSqlCfgFile = PathCombine(dpSqlFolder, MmcCmdLineOptionsManager.DpSqlCfgFile);
                }

                return dpSqlCfgFile;
            }
        }

        /// <summary>
        /// DP for Microsoft Exchange config file.
        /// </summary>
        public static string DpExchangeCfgFile
        {
            get
            {
                string dpExchangeCfgFile = string.Empty;

                // Use the Data Protection folder if it is known, otherwise the default folder.
                string dpExchangeFolder = string.IsNullOrEmpty(Folders.DpExchangeFolder)
                    ? _DefaultDpExchangeFolder : Folders.DpExchangeFolder;

                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.DpExchangeCfgFile))
                {
                    // Not specified => use default location
                    dpExchangeCfgFile = PathCombine(dpExchangeFolder, _DefaultExchangeCfgFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.DpExchangeCfgFile))
                {
                    // Fully qualified path is present
                    dpExchangeCfgFile = MmcCmdLineOptionsManager.DpExchangeCfgFile;
                }
                else
                {
                    // Path is relative
                    dpExchangeCfgFile = PathCombine(dpExchangeFolder, MmcCmdLineOptionsManager.DpExchangeCfgFile);
                }

                return dpExchangeCfgFile;
            }
        }

        /// <summary>
        /// FlashCopyManager for File Systems config file.
        /// </summary>
        public static string DpFileSystemCfgFile
        {
            get
            {
                string dpFilesystemCfgFile = string.Empty;
                // There is no folder fallback here. An empty DpFileSystemFolder with no rooted
                // override gives null.
                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.DpFileSystemCfgFile))
                {
                    // Not specified => use default location
                    dpFilesystemCfgFile = PathCombine(Folders.DpFileSystemFolder, _DefaultFileSystemCfgFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.DpFileSystemCfgFile))
                {
                    // Fully qualified path is present
                    dpFilesystemCfgFile = MmcCmdLineOptionsManager.DpFileSystemCfgFile;
                }
                else
                {
                    // Path is relative
                    dpFilesystemCfgFile = PathCombine(Folders.DpFileSystemFolder, MmcCmdLineOptionsManager.DpFileSystemCfgFile);
                }

                return dpFilesystemCfgFile;
            }
        }

        /// <summary>
        /// FlashCopyManager configuration file (CustomConfiguration.xml).
        /// </summary>
        public static string FcmCustomConfigurationFile
        {
            get
            {
                string fcmConfigFile = string.Empty;
                // A relative override is resolved against the snapin folder, not the current
                // directory. For example, "alt.xml" gives FmSnapinFolder\alt.xml.
                if (String.IsNullOrWhiteSpace(MmcCmdLineOptionsManager.FcmCustomConfigFile))
                {
                    // Not specified => use default location
                    fcmConfigFile = PathCombine(Folders.FmSnapinFolder, _DefaultCustomConfigurationFilename);
                }
                else if (Path.IsPathRooted(MmcCmdLineOptionsManager.FcmCustomConfigFile))
                {
                    // Fully qualified path is present
                    fcmConfigFile = MmcCmdLineOptionsManager.FcmCustomConfigFile;
                }
                else
                {
                    // Path is relative
                    fcmConfigFile = PathCombine(Folders.FmSnapinFolder, MmcCmdLineOptionsManager.FcmCustomConfigFile);
                }
                return fcmConfigFile;
            }
        }

        public static string TsmAdminClient
        {
            get
            {
                return PathCombine(Folders.BAClientFolder, "dsmadmc.exe");
            }
        }
        /// <summary>
        /// Return the component file version 
        /// </summary>
        /// <param name="fullPath">component path</param>
        /// <returns>component version</returns>
        public static Version GetFcmComponentFileVersion(string fullPath)
        {
            Tm.TraceEnter(Tm.TraceFm);
            Version version = null;

            try
            {
                Tm.TraceInformation(Tm.TraceFm, "Component path: {0}", fullPath);
                // The existence check makes a missing file return null with an explanatory trace
                // message instead of reaching the catch block.
                if (!File.Exists(fullPath))
                {
                    Tm.TraceInformation(Tm.TraceFm, "Component path does not exist");
                }
                else
                {
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(fullPath);
                    if (info == null)
                    {
                        Tm.TraceInformation(Tm.TraceFm, "Component is missing its version information");
                    }
                    else
                    {
                        version = new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
                    }

                    // ToString writes the whole version block to the trace, not just the four
                    // numbers.
                    Tm.TraceInformation(Tm.TraceFm, "Component version: {0}", info == null ? "null" : info.ToString());
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            Tm.TraceReturn(Tm.TraceFm);
            return version;
        }

        /// <summary>
        /// Return the component file version as a string
        /// </summary>
        /// <param name="fullPath">component path</param>
        /// <returns>component version string</returns>
        public static string GetFcmComponentFileVersionString(string fullPath)
        {
            Tm.TraceEnter(Tm.TraceFm);
            string versionString = null;

            try
            {
                Tm.TraceInformation(Tm.TraceFm, "Component path: {0}", fullPath);
                // There is no existence check here. A missing file makes GetVersionInfo throw
                // FileNotFoundException, which is caught, and the method returns null.
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(fullPath);
                if (info == null)
                {
                    Tm.TraceInformation(Tm.TraceFm, "Component is missing its version information");
                }
                else
                {
                    versionString = string.Format("{0}.{1}.{2}.{3}", info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
                }

                Tm.TraceInformation(Tm.TraceFm, "Component version: {0}", string.IsNullOrEmpty(versionString) ? "null" : versionString);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            Tm.TraceReturn(Tm.TraceFm);
            return versionString;
        }

        // methods..........................................

        /// <summary>
        /// Safe wrapper for PathCombine(folder, file).
        /// </summary>
        /// <param name="folder">First path.</param>
        /// <param name="file">Second path.</param>
        /// <returns>Combination or null if folder was null.</returns>
        public static string PathCombine(string folder, string file)
        {
            string fullPath = null;

            // Null is returned in three cases: an empty or null folder, a null file (Path.Combine
            // throws ArgumentNullException) and illegal path characters (ArgumentException). If
            // the file part is rooted, Path.Combine discards the folder and returns the file part
            // alone.
            if (String.IsNullOrEmpty(folder))
            {
                Tm.TraceInformation(Tm.TraceFm, "Invalid folder - PathCombine({0},{1})", folder, file);
            }
            else
            {
                try // make sure we do not throw invalid argument exceptions
                {
                    fullPath = Path.Combine(folder, file);
                }
                catch (Exception e)
                {
                    Tm.TraceException(Tm.TraceFm, e);
                }
            }

            return fullPath;
        }

        /// <summary>
        /// Settings xml file.  Stores persisted user setings.
        /// </summary>
        public static string FactorySettings
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "FactorySettings2.xml");
            }
        }

        /// <summary>
        /// Factory Settings PowerShell xml file.  Stores persisted user setings.
        /// </summary>
        public static string FactorySettingsPowerShell
        {
            get
            {
                return PathCombine(Folders.FmSnapinFolder, "FactorySettingsPowerShell2.xml");
            }
        }
    }
}
