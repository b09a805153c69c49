/*
 * Gathers the literal values the rest of the program shares: display text, registry key paths,
 * media-relative install paths, file and folder names, command and view identifiers, option-file
 * keywords, PowerShell parameter names, policy limits and Linux package names. Nothing here runs
 * and no state changes. Callers read the members through the class name, so no call order applies.
 * Every `const` value is copied into each assembly that uses it when that assembly compiles, so
 * changing one here means rebuilding its users. The static fields near the end are ordinary fields
 * read at run time, and any code can reassign them.
 */
using System;

namespace Valmebex.Common
{
    /// <summary>Constants used throughout the application.</summary>
    public class Constants
    {
        //FORMATTER:OFF - Disable formatter for this constructor block.

        public enum FmDiagnosticMode { None, Normal, Complete, Custom };
	
	    // Product names - short and long forms
        public const string FCMLongProductName = "IBM Spectrum Protect Snapshot";
        /// <summary>
        /// Each short and long pair currently holds the same text. Code that picks the short or the
        /// long form shows the same words either way. Editing one member of a pair changes only the
        /// places that use that member.
        /// </summary>
        public const string FCMShortProductName = "IBM Spectrum Protect Snapshot";
        public const string TSMLongProductName = "IBM Spectrum Protect";
        public const string TSMShortProductName = "IBM Spectrum Protect";
	    public const string ShipYear = "2018";
        public const string DpSqlShortProductName = "Data Protection for Microsoft SQL Server";
        /// <summary>
        /// The two literals form a constant expression, so the compiler joins them into one string.
        /// The trailing space inside the first piece is the only thing that separates the two
        /// parts. Removing it would run the last word of the first piece into the first word of the
        /// second.
        /// </summary>
        public const string DpSqlLongProductName = "IBM Spectrum Protect for Databases " +
                                                   "Data Protection for Microsoft SQL Server";

        /// <summary>
        /// The three pieces are also joined at compile time and nothing is inserted between them.
        /// The slashes must therefore stay inside the pieces as written, and each piece continues
        /// exactly where the previous one ends.
        /// </summary>
        public const string TSM_SUPPORT_PORTAL_LINK = "http://support.example/product/" +
                                                      "storage_software/" +
                                                      "snapshot";
        public const string TSM_KNOWLEDGECENTER_LINK = "https://docs.example/storage/snapshot";

        // Key registry locations.
        public const string KeyFmVss = @"software\ibm\adsm\currentversion\backupclient";
        /// <summary>
        /// These keys hold no hive name, so they are paths below whatever hive the caller opens,
        /// not full paths. Windows registry key names ignore case, so the lower-case spelling still
        /// finds keys that are shown with capitals elsewhere.
        /// </summary>
        public const string KeyFmDpSql = @"software\ibm\adsm\currentversion\tdpsql";
        public const string KeyFmDpExc = @"software\ibm\adsm\currentversion\tdpexchange";
        /// <summary>
        /// This is the same key as KeyFmDpExc with the hive name written in front. Code that needs
        /// the whole path as one string uses this form, and code that opens the hive separately
        /// uses the short form.
        /// </summary>
        public const string KeyFmDpExcFull = @"hkey_local_machine\software\ibm\adsm\currentversion\tdpexchange";
        /// <summary>
        /// This form starts with the PowerShell registry drive "HKLM:". In a verbatim string every
        /// backslash is literal, so this value really contains pairs of backslashes, for example
        /// "HKLM:\\software\\ibm". Unlike the two forms above, the separators here are doubled.
        /// </summary>
        public const string KeyFmDpExcPSFull = @"HKLM:\\software\\ibm\\adsm\\currentversion\\tdpexchange";

        public const string KeyFmMmc = @"software\ibm\flashcopymanager\currentversion\mmc";
        /// <summary>
        /// This is the management-console key in the full form, with the hive name in front. It
        /// pairs with KeyFmMmc and KeyFmMmcPSFull the same way the tdpexchange keys pair: relative
        /// form, full form, and PowerShell drive form with doubled backslashes.
        /// </summary>
        public const string KeyFmMmcFull = @"hkey_local_machine\software\ibm\flashcopymanager\currentversion\mmc";
        public const string KeyFmMmcPSFull = @"HKLM:\\software\\ibm\\flashcopymanager\\currentversion\\mmc";

        /// <summary>
        /// Only the full form exists for this key. A caller that opens the hive itself must remove
        /// the "hkey_local_machine\" prefix first.
        /// </summary>
        public const string KeyTsmApiSdk = @"hkey_local_machine\software\ibm\adsm\currentversion\apisdk";
        /// <summary>
        /// The two verbatim pieces are joined at compile time, giving one key path that ends in a
        /// braced identifier. The braces and the hex text are part of the key name and must stay
        /// exactly as written.
        /// </summary>
        public const string KeyLVSA = @"hkey_local_machine\System\CurrentControlSet" + 
                                       @"\Control\Class\{71A27CDD-812A-11D0-BEC7-08002BE2092F}";

	    /// <summary>
	    /// KeyValueLVSA names a value and TsmLVSA is a short text entry. Neither is joined to
	    /// KeyLVSA in this class, so the code that reads the registry must combine the key path,
	    /// the value name and the entry itself.
	    /// </summary>
	    public const string KeyValueLVSA = "UpperFilters";
	    public const string TsmLVSA = "tsmlvsa";

        //Key Mui cache locations
        public const string KeyW2003MuiCache = @"Software\Microsoft\Windows\ShellNoRoam\MUICache";
        /// <summary>
        /// Both cache paths lack a hive name and differ in their whole layout, not just in the last
        /// part. The caller picks one of the two and opens it under a hive of its own choosing.
        /// </summary>
        public const string KeyW2008MuiCache = @"Software\Classes\Local Settings\Software\Microsoft\Windows\Shell\MuiCache";

        //FTP site information to download VSS Requestor
        public const string VssRequestorFtpSite = @"ftp://downloads.example/storage/maintenance/client";
        public const string MinVssRequestorVersion = "8.1.7.0";
        
        ////////////////////////////////////////////////////////////////////////////////////
        // - Section: Application strings
        ////////////////////////////////////////////////////////////////////////////////////
        public const string Empty           = "";
        /// <summary>
        /// These words are compared as exact text. Under an ordinal comparison, "local" would not
        /// equal Local, so whatever produces these values must keep the case shown here.
        /// </summary>
        public const string Diagnostics     = "diagnostics";
        public const string Configuration   = "configuration";
        public const string Local           = "Local";
        public const string TSM             = "TSM";
        public const string Both            = "Both";
	    /// <summary>
	    /// Two spellings exist for each backup destination: the words at 60–62 ("Local", "TSM",
	    /// "Both") and the upper-case tokens here. They are never equal to each other, and this
	    /// class holds no mapping between them.
	    /// </summary>
	    public const string BackupDestinationLocal = "BACKUPDESTINATION_LOCAL";
        public const string BackupDestinationTsm   = "BACKUPDESTINATION_TSM";
        public const string BackupDestinationBoth  = "BACKUPDESTINATION_BOTH";
        public const string VSS             = "VSS";
        public const string Legacy          = "Legacy";
        /// <summary>
        /// The same two-spelling pattern applies to the backup method. "VSS" and "Legacy" are the
        /// plain words, and these tokens carry a BACKUPMETHOD_ prefix. VMVSS at 70 and
        /// BackupMethodVmVss at 71 add a third pair in the same shape.
        /// </summary>
        public const string BackupMethodVss    = "BACKUPMETHOD_VSS";
        public const string BackupMethodLegacy = "BACKUPMETHOD_LEGACY";
        public const string VMVSS            = "VMVSS";
        public const string BackupMethodVmVss  = "BACKUPMETHOD_VMVSS";
        public const string PropertiesRefreshed = "PropertiesRefreshed";
        public const string FilterType = "FcmRuleFile";

        // Status update threshold settings
        public const int StatusUpdateThresholdSql  = 100;
        /// <summary>
        /// All three workloads currently use 100. Each one still has its own member, so changing
        /// one does not affect the others.
        /// </summary>
        public const int StatusUpdateThresholdExc  = 100;
        public const int StatusUpdateThresholdFs   = 100;
        
        // View Types
        public const string ViewTypeProtect = "protect";
        /// <summary>
        /// Both view type values are all lower case, unlike most identifiers in this class. A
        /// case-sensitive comparison against "Protect" would not match.
        /// </summary>
        public const string ViewTypeRecover = "recover";
        
        // Nodes
        public const string RestoreGroup       = "RestoreGroup";
	    /// <summary>
	    /// These action names are exact identifiers. Several begin with the same text:
	    /// "RestoreInto", "RestoreFile" and "RestoreGroup" all start with "Restore", and
	    /// "MountBackupWR" starts with "MountBackup". A prefix test such as StartsWith(Restore)
	    /// therefore matches all of them, so only a full equality check tells them apart.
	    /// </summary>
	    public const string RestoreFile        = "RestoreFile";
	    public const string Explore            = "Explore";
	    public const string Restore            = "Restore";
	    public const string RestoreInto        = "RestoreInto";
	    public const string Backup             = "Backup";
	    public const string Refresh            = "Refresh";
	    public const string MountBackup        = "MountBackup";
        public const string MountBackupWR      = "MountBackupWR";
        public const string UnmountBackup      = "UnmountBackup";
        public const string MountSqlClone      = "MountSqlClone";
        public const string UnmountSqlClone    = "UnmountSqlClone";
        public const string RestorePIT         = "RestorePIT";
        /// <summary>
        /// Only the file name is stored, with no folder. Whoever launches it depends on the
        /// system's normal executable lookup to find it.
        /// </summary>
        public const string ExplorerExe        = "explorer.exe";
        /// <summary>
        /// The value is "RestoreToAlternativeLocation", which does not match the member name
        /// exactly. Text coming from outside must be compared with the value, not with the member
        /// name.
        /// </summary>
        public const string RestoreAlternativeLocation = "RestoreToAlternativeLocation";
        public const string RestoreFileGroup   = "RestoreFileGroup";
        public const string Inactivate         = "Inactivate";
        public const string DeleteBackup       = "DeleteBackup";
        public const string DeleteSqlClone     = "DeleteSqlClone";
        public const string VolumeExpose       = "VolumeExpose";
        public const string VolumeUnexpose     = "VolumeUnexpose";
        
        // Backup commands
        public const string FullSnapshotToLocal            = "FullSnapshotToLocal";
        /// <summary>
        /// The command names follow a pattern of backup kind, then "To", then the destination. The
        /// destination parts Local, Tsm and Both match in spirit but not in spelling the tokens at
        /// 63–65, so the two sets cannot be compared directly.
        /// </summary>
        public const string FullSnapshotToTsm              = "FullSnapshotToTsm";
        public const string FullSnapshotToBoth             = "FullSnapshotToBoth";
        public const string FullBackupToTsm                = "FullBackupToTsm";
        /// <summary>
        /// FullBackupType and CopyFullBackupType have no spaces, while the display forms at 123–128
        /// use spaces ("Full Backup"). "FullBackup" never equals "Full Backup", so the type tokens
        /// and the shown labels must not be swapped.
        /// </summary>
        public const string FullBackupType                 = "FullBackup";
        public const string CopyFullBackupType		       = "CopyFullBackup";	
        public const string NewSQLClone                    = "NewSQLClone";
        public const string DifferentialBackupToTsm        = "DifferentialBackupToTsm";
        public const string IncrementalBackupToTsm         = "IncrementalBackupToTsm";
        public const string LogBackupToTsm                 = "LogBackupToTsm";
        public const string GroupBackupToTsm               = "GroupBackupToTsm";
        public const string FileBackupToTsm                = "FileBackupToTsm";
        public const string SetBackupToTsm                 = "SetBackupToTsm";
        public const string DbBackupToTsm                  = "DbBackupToTsm";
	public const string FileGroupAndFileBackupToTsm    = "FileGroupAndFileBackupToTsm";
	    public const string FullBackup                     = "Full Backup";
	    public const string IncrementalBackup              = "Incremental Backup";
        public const string DifferentialBackup             = "Differential Backup";
        public const string CopyBackup                     = "Copy Backup";
        /// <summary>
        /// This is the longest of the display labels. It is plain English with spaces, like the
        /// other labels in this group.
        /// </summary>
        public const string CopyBackupWithoutInteg         = "Copy without Integrity Check Backup";
        public const string DatabaseCopyBackup             = "Database Copy Backup";

        public const string DeleteFile = "DeleteFile";

        // Schedule commands
        public const string DeleteSchedule             = "DeleteSchedule";
        /// <summary>
        /// The schedule command names are whole-word identifiers in the same style as the action
        /// names above. They are compared exactly as written.
        /// </summary>
        public const string ChangeSchedule             = "ChangeSchedule";
        public const string RunSchedule                = "RunSchedule";
        public const string EnableSchedule             = "EnableSchedule";
        public const string DisableSchedule            = "DisableSchedule";
        public const string DeleteScheduledActivity    = "DeleteScheduledActivity";

        /// <summary>
        /// The four frequency words are lower case and "Lastday" starts with a capital. Because an
        /// ordinal comparison treats "lastday" and "Lastday" as different, each value must be
        /// matched with the case shown.
        /// </summary>
        public const string weekly  = "weekly";
        public const string daily   = "daily";
        public const string hourly  = "hourly";
        public const string monthly = "monthly";
        public const string Lastday = "Lastday";

        //schedule user
        public const string DP = "Dp";

        // AlwaysOn Application
        public const string ALWAYSON = "AlwaysOn";

        // Language Letter
        public const string ENU = "ENU";
        /// <summary>
        /// Every language code is three upper-case letters, so all members of this group have the
        /// same length and form.
        /// </summary>
        public const string PTB = "PTB";
        public const string CHS = "CHS";
        public const string CHT = "CHT";
        public const string FRA = "FRA";
        public const string DEU = "DEU";
        public const string ITA = "ITA";
        public const string JPN = "JPN";
        public const string KOR = "KOR";
        public const string ESP = "ESP";

        //UserId options
        public const string Integrated = "Integrated";
        /// <summary>
        /// Exactly these two sign-in choices are defined here. "Integrated" and "SQLUserId" are
        /// compared as whole strings.
        /// </summary>
        public const string SQLUserId  = "SQLUserId";

        // Historical Capacity.
        public const string XmlManagedCapacityItems = "ManagedCapacityItems";
        public const string XmlScheduleHistoryItems = "ScheduleHistoryItems";

	    ////////////////////////////////////////////////////////////////////////////////////
        // - Section: Powershell script constants
        ////////////////////////////////////////////////////////////////////////////////////		
	
	    // TDP for SQL paths			
	    public const string FmMediaPathDpExchange32 = @"enu\Program Files\Taltavel\TSM\TDPExchange\tdpexcc.exe";
        /// <summary>
        /// Paths on the setup media are relative and begin with "enu\". The 32-bit and 64-bit forms
        /// differ only in the folder "Program Files" versus "Program Files 64". The caller puts the
        /// media root in front of them.
        /// </summary>
        public const string FmMediaPathDpExchange64 = @"enu\Program Files 64\Taltavel\TSM\TDPExchange\tdpexcc.exe";
        
        /// <summary>
        /// The license file names at the end of these media paths match the names at 247–249:
        /// "excclient.lic" matches DpExcLicenseName and "sqlclient.lic" matches DpSqlLicenseName.
        /// Renaming one side without the other makes them disagree.
        /// </summary>
        public const string FmMediaPathLicenseDpExchange32 = @"enu\Program Files\Taltavel\TSM\TDPExchange\excclient.lic";
        public const string FmMediaPathLicenseDpExchange64 = @"enu\Program Files 64\Taltavel\TSM\TDPExchange\excclient.lic";
        public const string FmMediaPathDpSql32             = @"enu\Program Files\Taltavel\TSM\TDPSql\tdpsqlc.exe";
        public const string FmMediaPathDpSql64             = @"enu\Program Files 64\Taltavel\TSM\TDPSql\tdpsqlc.exe";
        public const string FmMediaPathLicenseDpSql32      = @"enu\Program Files\Taltavel\TSM\TDPSql\sqlclient.lic";
        public const string FmMediaPathLicenseDpSql64      = @"enu\Program Files 64\Taltavel\TSM\TDPSql\sqlclient.lic";

        // FCM in an MMC paths
        public const string FmMmcProductFolderName         = @"FlashCopyManager";

        /// <summary>
        /// The file name at the end of each path equals DpFsCliExe, and the folder differs from the
        /// tdpsql and tdpexchange paths because there is no "TSM" level.
        /// </summary>
        public const string FmMediaPathDpFs32              = @"enu\Program Files\Taltavel\FlashCopyManager\fcmcli.exe";
        public const string FmMediaPathDpFs64              = @"enu\Program Files 64\Taltavel\FlashCopyManager\fcmcli.exe";

	    /// <summary>
	    /// The file name here is "fcmclient.lic", which equals FcmLicenseName. It is not
	    /// "fsclient.lic", which DpFsLicenseName holds.
	    /// </summary>
	    public const string FmMediaPathLicenseFcm32        = @"enu\Program Files\Taltavel\FlashCopyManager\fcmclient.lic";
        public const string FmMediaPathLicenseFcm64        = @"enu\Program Files 64\Taltavel\FlashCopyManager\fcmclient.lic";

	    /// <summary>
	    /// The executable name at the end equals VssRequestorCliExe. The 32-bit and 64-bit forms
	    /// follow the same "Program Files" / "Program Files 64" split as the other media paths.
	    /// </summary>
	    public const string FmMediaPathVssRequestor32      = @"enu\Program Files\Taltavel\TSM\baclient\dsmc.exe";
	    public const string FmMediaPathVssRequestor64      = @"enu\Program Files 64\Taltavel\TSM\baclient\dsmc.exe";

	    //Historical Capacity XML filename
 	    public const string ManagedCapacityHistoryFilenameSql   = @"ManagedCapacityHistorySql.xml";
 	    /// <summary>
 	    /// The first two names are verbatim strings and the next two are not. Because none of them
 	    /// contains a backslash, both kinds of literal give the same text.
 	    /// </summary>
 	    public const string ManagedCapacityHistoryFilenameExc   = @"ManagedCapacityHistoryExc.xml";
	    public const string ManagedCapacityHistoryFilenameFs    = "ManagedCapacityHistoryFs.xml";
	    public const string ScheduledTaskHistoryFilename        = "ScheduledTaskHistory.xml";
	    /// <summary>
	    /// The default log names have no folder, so where they end up depends on the directory the
	    /// caller combines them with.
	    /// </summary>
	    public const string DefaultSqlLogFilename               = "tdpsql.log";
	    public const string DefaultExchangeLogFilename          = "tdpexc.log";
	    public const string DefaultFileSystemLogFilename        = "fcm.log";

	    /// <summary>
	    /// Each XML log name is the matching log name at 204–206 with ".xml" added. For example,
	    /// "tdpsql.log" becomes "tdpsql.log.xml".
	    /// </summary>
	    public const string DefaultSqlXmlLogFilename	        ="tdpsql.log.xml";
	    public const string DefaultExchangeXmlLogFilename       ="tdpexc.log.xml";
	    public const string DefaultFileSystemXmlLogFilename     ="fcm.log.xml";
	    
	    public const string SQLCloneAttachedXmlFilename         = "sqlCloneAttachedinfo.xml";
	    /// <summary>
	    /// These two are prefixes with no extension. The caller adds the remainder of the file
	    /// name.
	    /// </summary>
	    public const string SQLAttachMountScriptPrefixFilename  = "AttachDpSqlClone";
	    public const string SQLDetachMountScriptPrefixFilename  = "DetachDpSqlClone";

	    /// <summary>
	    /// The macro file names, like the others in this group, hold no folder.
	    /// </summary>
	    public const string FcmTsmConfigMacroFilename	        = "FcmTsmConfig.mac";
	    public const string FcmTsmSchedulerConfigMacroFilename  = "FcmTsmSchConfig.mac";	
	    /// <summary>
	    /// EngTransform is a file name with the ".mst" extension. It is used as a complete name,
	    /// not as a prefix.
	    /// </summary>
	    public const string EngTransform				        = "1033.mst";
	    public const string FeaturesDp                          = "Client";
	    /// <summary>
	    /// Feature lists are comma-separated with no spaces. FeaturesVss names two features and
	    /// FeaturesDp names one. Adding a space after the comma would change the text being passed.
	    /// </summary>
	    public const string FeaturesVss                         = "Client,AdministrativeCmd";
	    public const string FeaturesLanguageFiles               = "LanguageFiles";
	    public const string FeaturesTsmApiSdk                   = "ApiSdk";
	    public const string FeaturesTsmLVSA                     = "LVSA";
	    /// <summary>
	    /// In a verbatim string, a doubled quote stands for one quote character. The stored command
	    /// is therefore: setup /s /x /v" /qn". The quote after /v opens an argument that the final
	    /// quote closes.
	    /// </summary>
	    public const string SilentUninstallCmd			        = @"setup /s /x /v"" /qn""";

	    //Log names for tracking setup steps.
	    public const string VssProvisioningLogFilename          = "VssProvisioning.log";
	    /// <summary>
	    /// Each language-pack log name is the matching base name with "LangPack" inserted before
	    /// ".log". For example, "DpSqlProvisioning.log" becomes "DpSqlProvisioningLangPack.log".
	    /// </summary>
	    public const string DpExcProvisioningLogFilename        = "DpExcProvisioning.log";
	    public const string DpSqlProvisioningLogFilename        = "DpSqlProvisioning.log";
	    public const string DpFsProvisioningLogFilename         = "DpFsProvisioning.log";
	    public const string DpVmWareProvisioningLogFilename     = "DpRecoveryAgentProvisioning.log";
        public const string DpVmWareLangPackProvisioningLogFilename = "DpRecoveryAgentProvisioningLangPack.log";
	    public const string VssLangPackProvisioningLogFilename  = "VssProvisioningLangPack.log";
	    public const string DpExcLangPackProvisioningLogFilename= "DpExcProvisioningLangPack.log";
	    public const string DpSqlLangPackProvisioningLogFilename= "DpSqlProvisioningLangPack.log";
        public const string DpFsLangPackProvisioningLogFilename = "DpFsProvisioningLangPack.log";

	    // Schedhelper program name
	    public const string FmSchedLaunchExe = "SchedLaunch";

        // Tsm services name
        public const string TsmClientAcceptorServiceName = "TSM Client Acceptor";

	    //Setup file names
	    public const string SetupFcmExe           = "SetupFCM.exe";

	    /// <summary>
	    /// These are bare license file names. FcmLicenseName, DpSqlLicenseName and DpExcLicenseName
	    /// also appear at the end of the media paths above, while "fsclient.lic" does not appear in
	    /// any of those paths.
	    /// </summary>
	    public const string FcmLicenseName        = "fcmclient.lic";
        public const string DpSqlLicenseName      = "sqlclient.lic";
        public const string DpExcLicenseName      = "excclient.lic";
        public const string DpFsLicenseName       = "fsclient.lic";

        //Setup license files hashes, they are used to identify the license
        public const string FcmHash               = @"D6-DF-68-16-41-05-EF-57-27-92-D9-B2-27-74-D4-01-DA-C2-24-7B";
        /// <summary>
        /// Each hash value is twenty two-digit upper-case hex pairs joined by dashes. A computed
        /// value only matches if it is written in the same form: upper case, with dashes and no
        /// spaces.
        /// </summary>
        public const string DpSqlLicenseHash      = @"B3-57-AA-F4-21-BD-4B-F5-F6-24-B8-A8-CE-AF-9F-FB-2E-23-25-B3";
        public const string DpExcLicenseHash      = @"DD-E2-69-58-1C-9F-50-2B-10-45-20-B0-5E-8C-8D-B0-43-21-44-78";
        public const string DpFsLicenseHash       = @"DD-E2-69-58-1C-9F-50-2B-10-45-20-B0-5E-8C-8D-B0-43-21-44-78";

	    // Default options
	    public const string DefaultDpSqlFolder     = @"c:\program files\taltavel\tsm\tdpsql";
	    /// <summary>
	    /// The default folders are absolute, lower-case paths on the c: drive. Windows paths ignore
	    /// case, so the lower case does not stop them from matching folders that are spelled with
	    /// capitals.
	    /// </summary>
	    public const string DefaultDpExcFolder     = @"c:\program files\taltavel\tsm\tdpexchange";
	    public const string DefaultDpFsFolder      = @"c:\program files\taltavel\flashcopymanager";
	    public const string DefaultBAClientFolder  = @"c:\program files\taltavel\tsm\baclient";

	    //Client cli name
	    public const string DpSqlCliExe            = @"tdpsqlc.exe";
	    /// <summary>
	    /// The CLI names are file names only. Combining one with a default folder builds a full
	    /// path. For example, Path.Combine(DefaultDpSqlFolder, DpSqlCliExe) gives the tdpsql folder
	    /// followed by "\tdpsqlc.exe".
	    /// </summary>
	    public const string DpExcCliExe            = @"tdpexcc.exe";
	    public const string DpFsCliExe             = @"fcmcli.exe";
	    public const string VssRequestorCliExe     = @"dsmc.exe";
        /// <summary>
        /// TsmAdminClient is a bare executable name, like the CLI names above it.
        /// </summary>
        public const string TsmAdminClient         = @"dsmadmc.exe";

	    // Managed capacity history
	    public const string ManagedCapacityHistoryExe = @"ManagedCapacityHistory";

        // File for saving the configuration for the favorite links for TDP4Exchange
        public const string FavoriteLinksFilename  = @"FavoriteLinks.xml";
        // Filename of 32-bit mapi32.dll in %SystemRoot% containing 32-bit MAPI support (0.667 issue)
        public const string Mapi32Filename         = @"system32\mapi32.dll";

	    //Uninstall temporary password
	    public const string TempPw	               = @"TEMP_PASSWORD_PLACEHOLDER";

        //Guids for managing TreeNodeTags
        public const string SqlDatabaseViewProtect = "SQLDatabaseViewProtect";
        /// <summary>
        /// These tree-node tags are compared as whole strings. SqlCloneViewRecover holds
        /// "SQLCloneView", without the "Recover" ending that its neighbours carry, so the value and
        /// not the member name is what gets matched.
        /// </summary>
        public const string SqlAvailabilityDatabaseViewProtect = "SQLAvailabilityDatabaseViewProtect";
        public const string SqlFilesViewProtect = "SQLFilesViewProtect";
        public const string SqlAvailabilityDatabaseFilesViewProtect = "SQLAvailabilityDatabaseFilesViewProtect";
        public const string SqlDatabaseViewRecover = "SQLDatabaseViewRecover";
        public const string SqlFileViewRecover = "SQLFileViewRecover";
        public const string SqlCloneViewRecover = "SQLCloneView";

        // temp filter xml filename
        public const string TmpSqlDbProtectFilter    = "tmpSqlDbProtectFilter.xml";
        /// <summary>
        /// Each temporary filter name is a bare ".xml" file name. Two views writing to the same
        /// folder only stay apart as long as their names differ.
        /// </summary>
        public const string TmpSqlFileProtectFilter  = "tmpSqlFileProtectFilter.xml";
        public const string TmpSqlAvailabilityDbProtectFilter    = "tmpSqlAvailabilityDbProtectFilter.xml";
        public const string TmpSqlAvailabilityDbFileProtectFilter  = "tmpSqlAvailabilityDbFileProtectFilter.xml";
        public const string TmpSqlDbRecoverFilter    = "tmpSqlDbRecoverFilter.xml";
        public const string TmpSqlFileRecoverFilter  = "tmpSqlFileRecoverFilter.xml";
        public const string TmpSqlCloneRecoverFilter  = "tmpSqlCloneRecoverFilter.xml";
        public const string TmpExcDbRecoverFilter    = "tmpExcDbRecoverFilter.xml";
        public const string TmpExcMrRecoverFilter    = "tmpExcMrRecoverFilter.xml";
        public const string TmpExcMrbRecoverFilter   = "tmpExcMrbbRecoverFilter.xml";

        // Node and instance options
        public const string ALWAYSONNODENAME      = "ALWAYSONNode";
        /// <summary>
        /// This value and the two node names around it are option names stored as plain words.
        /// Their case matters when they are matched exactly.
        /// </summary>
        public const string RemoteSQLInstancePort = "RemoteSQLInstancePort";
        public const string VEBACKUPNODENAME      = "VEBACKUPNode";

        // Recovery agent and virtual environment licenses
        public const string RecoverAgentCli       = "recoveragent.exe";
        /// <summary>
        /// License names and hashes come in pairs, one pair per product. Each hash uses the same
        /// dash-separated hex form described for the hashes above.
        /// </summary>
        public const string DpVmwareLicenseName   = "tdp4vmw.lic";
        public const string DpVmwareLicenseHash   = @"FE-65-7F-9C-A1-07-93-DA-B4-BD-0A-BF-40-07-53-34-3B-2F-3C-49";
        public const string DpHypervLicenseName   = "tdp4hyperv.lic";
        public const string DpHypervLicenseHash   = @"C3-24-DD-54-CE-0E-9D-13-3F-A6-1C-F4-82-EC-DB-C8-62-44-23-2D";

        // Option file keywords
        public const string LOCALDSMAgentnode     = "LOCALDSMAgentnode";
        /// <summary>
        /// The option keywords mix upper and lower case inside the word. CAPACITYINFOLOCation holds
        /// the all-upper-case text "CAPACITYINFOLOCATION", so its value does not follow the pattern
        /// of its member name.
        /// </summary>
        public const string TraceFile             = "TRACEFIle";
        public const string TraceFlags            = "TRACEFLags";
        public const string TCPServeraddress      = "TCPServeraddress";
        public const string TCPPort               = "TCPPort";
        public const string NODename              = "NODename";
        public const string CLUSTERnode           = "CLUSTERnode";
        public const string CLUSTERDISKSOnly      = "CLUSTERDISKSOnly";
        public const string CLUSTERSHARedfolder   = "CLUSTERSHARedfolder";
        public const string HTTPport              = "HTTPport";
        public const string PASSWORDAccess        = "PASSWORDAccess";
        public const string VSSALTSTAGINGDIR      = "VSSALTSTAGINGDIR";
        public const string BACKUPMETHod          = "BACKUPMETHod";
        public const string BACKUPDESTination     = "BACKUPDESTination";
        public const string CAPACITYINFOINTerval  = "CAPACITYINFOINTerval";
        public const string CAPACITYINFOLOCation  = "CAPACITYINFOLOCATION";
        public const string DateFormat            = "DateFormat";
        public const string IMPORTVSSSNAPSHOTSONLYWhenneeded = "IMPORTVSSSNAPSHOTSONLYWhenneeded";
        public const string LANGUAGE              = "Language";
        public const string LOGFile               = "LOGFile";
        public const string LOGPrune              = "LOGPrune";
        public const string MOUNTRW               = "MOUNTRW";
        public const string NUMBERformat          = "NUMBERformat";
        public const string PRESNapshotcmd        = "PRESNapshotcmd";
        public const string POSTSNapshotcmd       = "POSTSNapshotcmd";
        public const string REMOTEDSMAgentnode    = "REMOTEDSMAgentnode";
        public const string TIMEformat            = "TIMEformat";
        public const string USESNAPOFASNAPTOMount = "USESNAPOFASNAPTOMount";

        // Policy limits and defaults
        public const int MaxPolicyVersions        = 9999;
        /// <summary>
        /// The allowed ranges are 1 to 9999 versions and 0 to 9999 days, both inclusive. The
        /// defaults, 2 versions and 30 days, fall inside them. A day count of 0 is allowed, but a
        /// version count of 0 is below the minimum.
        /// </summary>
        public const int MinPolicyVersions        = 1;
        public const int MaxPolicyDays            = 9999;
        public const int MinPolicyDays            = 0;
        public const int DefaultPolicyDays        = 30;
        public const int DefaultPolicyVersions    = 2;
        /// <summary>
        /// DefaultPolicyName is upper case and is compared as exact text.
        /// </summary>
        public const string DefaultPolicyName     = "STANDARD";

        // Tooltip length limits
        public const int MaxTooltipsCommandLen    = 1024;
        /// <summary>
        /// Both tooltip limits are 1024 characters. A 1500-character command is over the limit.
        /// This class only supplies the number, and the code that builds the tooltip decides what
        /// to do with the extra text.
        /// </summary>
        public const int MaxTooltipsMessageLen    = 1024;
	
	    //TDP for Exchange IMR info
	    public const string IMR    	  = "IMR";
	    /// <summary>
	    /// The mailbox-restore step names are whole-word identifiers. "RestoreOriginalMail" and
	    /// "RestoreOriginalMessages" share a prefix, so they must be compared in full.
	    /// </summary>
	    public const string Source    = "Source";
	    public const string Destination= "Destination";
	    public const string OpenSource = "OpenSource";
	    public const string OpenEDBFile= "OpenEDBFile";
	    public const string CloseSource= "CloseSource";
	    public const string RestoreExchange = "RestoreExchange";
	    public const string RestoreOriginalMail = "RestoreOriginalMail";
	    public const string RestoreOriginalMessages = "RestoreOriginalMessages";
	    public const string RestorePST = "RestorePST";
	    public const string RestoreSMTP = "RestoreSMTP";
	    public const string RestoreFolderSMTP = "RestoreFolderSMTP";
	    public const string CloseDestination = "CloseDestination";
	    public const string SaveMailMessage = "SaveMailMessage";
        public const string SaveMailAttachment = "SaveMailAttachment";
	    public const string PopulateDeletedMailbox = "PopulateDeletedMailbox";

        // info about DP/Exc mail and file names to write the messages to.
        public const string DefaultSaveMailName = "message";
        /// <summary>
        /// The extensions are stored without a leading dot. A file name is built as
        /// DefaultSaveMailName + "." + extension, for example "message" + "." + "txt" =
        /// "message.txt".
        /// </summary>
        public const string MailTextExtension = "txt";
        public const string MailHTMLExtension = "htm";
        public const string MailRTFExtension = "rtf";
        public const string MailEMLExtension = "eml";
	
	    //mail box prefix format
	    public const string DiscoveryMBPrefix          = "DiscoverySearchMailbox{";
	    /// <summary>
	    /// Mailbox names are recognised by their start, and several prefixes include the character
	    /// that follows the word, such as "{" or ".". "Personal Archive - HealthMailbox..."
	    /// contains MonitorMBPrefix but does not start with it, which is why the two archive
	    /// prefixes are listed separately.
	    /// </summary>
	    public const string FederatedMBPrefix          = "FederatedEmail.";
	    public const string SystemMBPrefix             = "SystemMailbox{";
	    public const string MonitorMBPrefix            = "HealthMailbox";
	    public const string ArchiveMonitorMBPrefix     = "Personal Archive - HealthMailbox";
	    public const string ArchiveMonitorMBPrefix2013 = "In-Place Archive - HealthMailbox";
        public const string MigrationMBPrefix          = "Migration.";

        //default names for Exchange Recovery Storage and Database
        public const string EXC_TSMRSG = "TSMRSG";
        /// <summary>
        /// EXC_TSMRDB ends in a dash, so the caller adds a suffix after it. EXC_TSMRSG has no dash
        /// and is a complete name on its own.
        /// </summary>
        public const string EXC_TSMRDB = "TSMRDB-";

        // Option names.
        public const string OPTDAGNODE = "DAGNODe";

	    // Batch names
	    public const string BatchRestoreMail          = "BatchRestoreMail";
	    /// <summary>
	    /// The batch names are whole identifiers in the same style as the action names.
	    /// </summary>
	    public const string BatchRestoreAlt           = "BatchRestoreAlt";
	    public const string BatchRestorePST   	    = "BatchRestorePST";
	    public const string BatchRestoreUNICODEPST    = "BatchRestoreUNICODEPST";
	    public const string BatchRestorePublicFolder  = "BatchRestorePublicFolder";
	    public const string BatchRestoreArchiveMailbox = "BatchRestoreArchiveMailbox";

	    //cmdlet
	    public const string ExchangeUserMailbox    = "UserMailbox";
	    public const string ExchangePFMailbox      = "PublicFolderMailbox";
        public const string ExchangeArchiveMailbox = "ArchiveMailbox";
	    /// <summary>
	    /// This value is the full dotted name of the Exchange management snap-in, and it is passed
	    /// as one piece.
	    /// </summary>
	    public const string ExchangePowerShell     = "Microsoft.Exchange.Management.PowerShell.Admin"; 
        /// <summary>
        /// These texts are the same strings that Boolean.ToString() returns ("True" and "False"),
        /// so converting a bool to a string produces exactly these values.
        /// </summary>
        public const string True                   = "True";
        public const string False                  = "False";


	    // Parameters in a PS output column
	    public const string TimeStamp = "timestamp";
	    /// <summary>
	    /// The PowerShell output column names are lower camel case. A case-sensitive lookup must
	    /// use exactly these spellings.
	    /// </summary>
	    public const string ActionType = "actionType";
	    public const string Bytes = "bytes";
	    public const string Status = "status";
  	    public const string Components = "components";
  	    public const string Deduplication = "deduplication";
  	    public const string Compression = "compression";
  	    public const string Text = "text";
  	    public const string Operation = "operation";
        /// <summary>
        /// Asterisk is a single "*" character.
        /// </summary>
        public const string Asterisk  = "*";
        /// <summary>
        /// Yes and No are the display words. The accepted input spellings are in YesValues and
        /// NoValues further down, in upper case.
        /// </summary>
        public const string Yes = "Yes";
        public const string No = "No";

	    //  chart setting
	    public const int DefaultChartPerPage = 4;
	    /// <summary>
	    /// Both chart defaults are small whole numbers.
	    /// </summary>
	    public const int DefaultChartPeriod  = 2;
	
	    // tree view
	    public const string TreeViewDataFilename = @"TreeViewData.Xml";

	    //App Setting
	    public const string setting_powershell  = "powershell";
	    /// <summary>
	    /// All three setting names are lower case.
	    /// </summary>
	    public const string setting_memory      = "memory";
	    public const string setting_engine      = "engine";

	    //Action types in message.h
	    public const string DpSql           = "DpSql";
	    /// <summary>
	    /// The action type names are whole identifiers. "SaveChart" and "ToggleZoom" end with tabs
	    /// and spaces in the source, but those characters sit outside the quotes and are not part
	    /// of the value.
	    /// </summary>
	    public const string DpExchange      = "DpExchange";
	    public const string FcmFs           = "FcmFs";
	    public const string Start           = "Start";
	    public const string Properties      = "Properties";
	    public const string ManageComputers = "ManageComputers";
	    public const string Connect         = "Connect";
	    public const string CancelRefresh   = "CancelRefresh";
	    public const string ReviewActivity  = "ReviewActivity";
	    public const string SaveChart	    = "SaveChart";	
	    public const string ToggleZoom 	    = "ToggleZoom";

        // service control actions
        public const string ServiceStart   = "Start";
        /// <summary>
        /// Each service control action is one word, except "SetAutomatic".
        /// </summary>
        public const string ServiceStop    = "Stop";
        public const string ServiceRestart = "Restart";
        public const string ServiceSetAutomatic = "SetAutomatic";

	    // command type
	    public const string POSHCmd = "POSHCmd";
	    /// <summary>
	    /// The command type values differ in case: "POSHCmd" and "DPCmd" are mixed case and "TSM"
	    /// is all capitals. They are compared exactly.
	    /// </summary>
	    public const string DPCmd  = "DPCmd";
	    public const string TSMCmd   = "TSM";

	    // loading type
	    public const string Temporary = "Temporary";

	    // parameter names 
	    public const string PiOemLayer				= "PiOemLayer";						
	    /// <summary>
	    /// The PowerShell parameter names all begin with "Pi". They travel as text, so the value
	    /// must match whatever name the script on the other side expects.
	    /// </summary>
	    public const string PiCheckLicense			= "PiCheckLicense";			
	    public const string PiParamLicenseFile		= "PiParamLicenseFile";		
	    public const string PiParamHash				= "PiParamHash";		
	    public const string PiCheckWindowsClientOs  = "PiCheckWindowsClientOs";
	    public const string PiSqlServerManager      = "PiSqlServerManager";
 	    public const string PiExchangeManager       = "PiExchangeManager";
	    public const string PiFsManager			    = "PiFsManager";
 	    public const string PiVssRequestorManager   = "PiVssRequestorManager";
	    /// <summary>
	    /// Each workload has a manager name and a helper name, and the helper name is the manager
	    /// name with "Helper" added. A prefix test against the manager name therefore also matches
	    /// the helper name.
	    /// </summary>
	    public const string PiDpSqlServerManager		= "PiDpSqlServerManager";
 	    public const string PiDpSqlServerManagerHelper  = "PiDpSqlServerManagerHelper";
  	    public const string PiDpExchangeManager		   	= "PiDpExchangeManager";
 	    public const string PiDpExchangeManagerHelper   = "PiDpExchangeManagerHelper";
 	    public const string PiDpFsManager			   	= "PiDpFsManager";
 	    public const string PiDpFsManagerHelper		    = "PiDpFsManagerHelper";
        public const string PiVeRecoveryAgentManager        = "PiVeRecoveryAgentManager";
	    public const string PiTsmNodeNameInformation        = "PiTsmNodeNameInformation";
        public const string PiIbmVss                        = "PiIbmVss";
        public const string PiIbmXivVss                     = "PiIbmXivVss";
	    public const string PiExcServerInstanceInfo         = "PiExcServerInstanceInfo";
        public const string PiLogAndTrace                   = "PiLogAndTrace";
	    public const string PiParamNodeType                 = "PiParamNodeType";
	    public const string PiDeleteFile		  	        = "PiDeleteFile";
	    public const string PiConfigureVssInformation       = "PiConfigureVssInformation";
	    public const string PiParamDoNotConfigureVss        = "PiParamDoNotConfigureVss";
	    public const string PiRemoveConfig				    = "PiRemoveConfig";
	    public const string PiParamConfigFile			    = "PiParamConfigFile";
	    public const string PiParamConfigItem               = "PiParamConfigItem";
	    public const string PiParamWorkload			 	    = "PiParamWorkload";

	    /// <summary>
	    /// Get and Set binding are two separate names. PiParamVssBinding holds
	    /// "PiParamVssBindingList", which is longer than its member name, so the list form is the
	    /// text that gets sent.
	    /// </summary>
	    public const string PiGetVssBinding      = "PiGetVssBinding";
	    public const string PiSetVssBinding      = "PiSetVssBinding";
	    public const string PiParamVssBinding    = "PiParamVssBindingList";

	            //TSM language pack info
	    public const string PiTsmLanguagePack   = "PiTsmLanguagePack";
	    /// <summary>
	    /// This parameter name carries the three-letter language code, like the codes at 154–162.
	    /// </summary>
	    public const string PiThreeLetterWindowsUILanguage = "PiThreeLetterWindowsUILanguage";

	            //Configuration Wizard
	    public const string PiWizardTask            = "PiWizardTask";
	    /// <summary>
	    /// A wizard task is described by an operation, up to three ids, a description and a state.
	    /// Each of these has its own parameter name.
	    /// </summary>
	    public const string PiParamWizardTaskOp     = "PiParamWizardTaskOp";
	    public const string PiParamWizardTaskId     = "PiParamWizardTaskId";
	    public const string PiParamWizardTaskId2    = "PiParamWizardTaskId2";
	    public const string PiParamWizardTaskId3    = "PiParamWizardTaskId3";
	    public const string PiParamWizardTaskDesc   = "PiParamWizardTaskDesc";
	    public const string PiParamWizardTaskState  = "PiParamWizardTaskState";

	    /// <summary>
	    /// The validation parameter names share the "PiParamValidate" prefix. Only a full
	    /// comparison tells, for example, PiParamValidateSqlLevel apart from
	    /// PiParamValidateSqlLicense.
	    /// </summary>
	    public const string PiParamValidateOsLevel          = "PiParamValidateOsLevel";
	    public const string PiParamValidateRestartRequired  = "PiParamValidateRestartRequired";
	    public const string PiParamValidateRequiredHotFixes = "PiParamValidateRequiredHotFixes";
	    public const string PiParamValidateWmiService       = "PiParamValidateWmiService";  
	    public const string PiParamValidateCluster		    = "PiParamValidateCluster";
	    public const string PiParamIsClustered 		        = "PiParamIsClustered";
	    public const string PiParamIsTsmConfiguration       = "PiParamIsTsmConfiguration";
	    public const string PiParamConfigureSql			    = "PiParamConfigureSql";
	    public const string PiParamConfigureExchange 	    = "PiParamConfigureExchange";
	    public const string PiParamConfigureFs		        = "PiParamConfigureFs";
	    public const string PiParamVssAltStagingDir         = "PiParamVssAltStagingDir";
	    /// <summary>
	    /// The value is spelled "PiParamDAGName" with capital DAG, not as the member name is
	    /// spelled. Exact matching has to use that case.
	    /// </summary>
	    public const string PiParamDagName			        = "PiParamDAGName";
	    public const string PiParamValidateDag	 	        = "PiParamValidateDag";
	    public const string PiParamTsmServerAddress 	    = "PiParamTsmServerAddress";
	    public const string PiParamTsmServerPort 	        = "PiParamTsmServerPort";
	    public const string PiParamValidatePowerShell       = "PiParamValidatePowerShell";
	    public const string PiParamValidateVssProviders     = "PiParamValidateVssProviders";
	    public const string PiParamValidateVssRequestorLevel= "PiParamValidateVssRequestorLevel";
	    public const string PiParamValidateCdoMapiClient    = "PiParamValidateCdoMapiClient";
	    public const string PiParamValidateMailboxRestorePrereqs    = "PiParamValidateMailboxRestorePrereqs";
	    public const string PiParamValidateSqlLevel                 = "PiParamValidateSqlLevel";
	    public const string PiParamValidateSqlWriter                = "PiParamValidateSqlWriter";
	    public const string PiParamValidateSqlLicense               = "PiParamValidateSqlLicense";
	    public const string PiParamValidateExcLicense               = "PiParamValidateExcLicense";
	    public const string PiParamValidateFcmLicense               = "PiParamValidateFcmLicense";
	    public const string PiParamValidateUserRoles                = "PiParamValidateUserRoles";
	    public const string PiParamValidateResyncLunRequirement     = "PiParamValidateResyncLunRequirement";

	    /// <summary>
	    /// These names follow the same "PiParam"/"Pi" pattern and are matched as whole strings.
	    /// </summary>
	    public const string PiParamAddUserRoles  = "PiParamAddUserRoles";
	    public const string PiParamValidateSetupMedia = "PiParamValidateSetupMedia";
	    public const string PiParamFcmLicenseInstalled = "PiParamFcmLicenseInstalled";
	    public const string PiParamValidateExchangeLevel = "PiParamValidateExchangeLevel";
	    public const string PiParamClusterName	 = "PiParamClusterName";
	    public const string PiGetTsmServices    = "PiGetTsmServices";
	    public const string PiRequestedServiceType = "PiRequestedServiceType";//this is used for both install and getting service

	    /// <summary>
	    /// The service parameter names work together: one chooses the service manager, one names
	    /// the service and one gives the action. The action values are at 456–459.
	    /// </summary>
	    public const string PiRemoveBaService	= "PiRemoveBaService";
	    public const string PiParamServiceName  = "PiParamServiceName";
	    public const string PiServiceManager    = "PiServiceManager";
	    public const string PiServiceAction		= "PiServiceAction";
	    public const string PiWizardConfigurationAction = "PiWizardConfigurationAction";

	    //logging conf
	    public const string PiGetMmcLoggingConfiguration        = "PiGetMmcLoggingConfiguration";
	    /// <summary>
	    /// Get and Set appear as separate names for the logging configuration, in the same way as
	    /// the tracing names at 658–659.
	    /// </summary>
	    public const string PiSetMmcLoggingConfiguration        = "PiSetMmcLoggingConfiguration";

	    /// <summary>
	    /// The pruning switch and the retention days are separate names, one pair each for capacity
	    /// history and for scheduled activity history.
	    /// </summary>
	    public const string PiAutomaticPruningManagedCapacityHistory    = "PiAutomaticPruningManagedCapacityHistory";
 	    public const string PiRetentionDaysManagedCapacityHistory       = "PiRetentionDaysManagedCapacityHistory"; 
 	    public const string PiAutomaticPruningScheduledActivityHistory  = "PiAutomaticPruningScheduledActivityHistory";
 	    public const string PiRetentionDaysScheduledActivityHistory     = "PiRetentionDaysScheduledActivityHistory";

	    public const string PiConfigureServices         = "PiConfigureServices";
	    public const string PiParamRerunInProgress      = "PiParamRerunInProgress";

	    /// <summary>
	    /// The provisioning names are whole identifiers. The platform and license-path parameters
	    /// at 572–573 sit between them in the source.
	    /// </summary>
	    public const string PiProvisionDpSql            = "PiProvisionDpSql";
	    public const string PiParamPlatform             = "PiParamPlatform";
	    public const string PiParamLicenseFilePath      = "PiParamLicenseFilePath";
        public const string PiProvisionRecoveryAgent    = "PiProvisionRecoveryAgent";
	    public const string PiProvisionDpExchange       = "PiProvisionDpExchange";
	    public const string PiProvisionVssRequestor     = "PiProvisionVssRequestor";
	    public const string PiRegisterServiceCad        = "PiRegisterServiceCad";
	    public const string PiRegisterServiceAgent      = "PiRegisterServiceAgent";
	    public const string PiConfigureVssRequestorOpt  = "PiConfigureVssRequestorOpt";
	    public const string PiParamWizardType           = "PiParamWizardType";
        public const string PiParamNodeName = "PiParamNodeName";

	    /// <summary>
	    /// For each workload there is one name for the options file and one for the configuration
	    /// file, ending in "Opt" and "Cfg" respectively.
	    /// </summary>
	    public const string PiConfigureDpSqlOpt         = "PiConfigureDpSqlOpt";
	    public const string PiConfigureDpSqlCfg         = "PiConfigureDpSqlCfg";

        public const string PiConfigureDpExchangeOpt    = "PiConfigureDpExchangeOpt";
	    public const string PiConfigureDpExchangeCfg    = "PiConfigureDpExchangeCfg";

	    public const string PiConfigureDpFsOpt          = "PiConfigureDpFsOpt";
	    public const string PiConfigureDpFsCfg          = "PiConfigureDpFsCfg";

        public const string PiParamVeBackupNode         = "PiParamVeBackupNode";
        /// <summary>
        /// Both values drop the "Cfg" ending that the member names carry: they are
        /// "PiConfigureRecoveryAgent" and "PiConfigureRecoveryAgentExc". Matching must use the
        /// values.
        /// </summary>
        public const string PiConfigureRecoveryAgentCfg     = "PiConfigureRecoveryAgent";
        public const string PiConfigureRecoveryAgentCfgExc  = "PiConfigureRecoveryAgentExc";
	    public const string PiUpdateCadPassword         = "PiUpdateCadPassword";
	    public const string PiUpdateDpSqlPassword       = "PiUpdateDpSqlPassword";
	    public const string PiUpdateDpExchangePassword  = "PiUpdateDpExchangePassword";
	    public const string PiUpdateFsPassword	        = "PiUpdateFsPassword";
	    public const string PiConfigureTsmServer        = "PiConfigureTsmServer";
	    public const string PiParamTsmMacro             = "PiParamTsmMacro";
	    /// <summary>
	    /// Each workload has its own node-name parameter, and PiParamNodeNameCommon is a separate
	    /// name alongside them.
	    /// </summary>
	    public const string PiParamNodeNameVss          = "PiParamNodeNameVss";
	    public const string PiParamNodeNameSql          = "PiParamNodeNameSql";
	    public const string PiParamNodeNameAlwaysOn     = "PiParamNodeNameAlwaysOn";
        public const string PiParamNodeNameExchange     = "PiParamNodeNameExchange";
        public const string PiParamNodeNameCommon       = "PiParamNodeNameCommon";
	    public const string PiParamNodeNameFs		    = "PiParamNodeNameFs";
	    public const string PiScheduleHistoricalCapacity = "PiScheduleHistoricalCapacity";

	    /// <summary>
	    /// The media-path parameter names are whole identifiers.
	    /// </summary>
	    public const string PiCopyFcmLicenseFile        = "PiCopyFcmLicenseFile";
	    public const string PiUpdateMediaPath           = "PiUpdateMediaPath";
	    public const string PiParamMediaPath            = "PiParamMediaPath";

	    public const string PiConfigureNodeCredentials  = "PiConfigureNodeCredentials";

	    /// <summary>
	    /// These three names are unrelated to each other and are matched as whole strings.
	    /// </summary>
	    public const string PiParamTsmServerName = "PiParamTsmServerName";
	    public const string PiParamIsNotConfigSqlVSS	= "PiParamIsNotConfigSqlVSS";
	    public const string PiParamValidateEFS = "PiParamValidateEFS";


	    // Parameters only used when executing SetAutomatedBackupPreference.ps1
	    public const string PiSetSqlManager       = "PiSetSqlManager";
	    public const string PiParamSetFunction    = "PiParamSetFunction";
	    /// <summary>
	    /// These two values have no "Pi" prefix, unlike their member names and the rest of the
	    /// group. The text sent is "SetAutomatedBackupPreference" and "SetReplicaBackupPriorities".
	    /// </summary>
	    public const string PiSetAutomatedBackupPreference = "SetAutomatedBackupPreference";
	    public const string PiSetReplicaBackupPriorities = "SetReplicaBackupPriorities";
	    public const string PiParamSqlInstanceName = "PiParamSqlInstanceName";
	    public const string PiParamSqlDatabaseName = "PiParamSqlDatabaseName";
	    public const string PiParamAAGName = "PiParamAAGName";
	    public const string PiParamPreference = "PiParamPreference";
	    public const string PiParamReplicaList = "PiParamReplicaList";

	    // SystemInformation Participant
	    public const string PiSystemInformationUtils = "PiSystemInformationUtils";
	    public const string PiParamSystemInformationFunc   = "PiParamSystemInformationFunc";

	    /// <summary>
	    /// This group starts with a lower-case "pi". Under an ordinal comparison, "piParamFileName"
	    /// is not equal to a name starting with "PiParam", so the case of the first letter matters.
	    /// </summary>
	    public const string piParamExecuteSystemInformationCommand = "piParamExecuteSystemInformationCommand";
	    public const string piParamGetQueryItemsAndGroupsDir       = "piParamGetQueryItemsAndGroupsDir";
	    public const string piQueryItemType    = "piQueryItemType";
	    public const string piQueryItemName    = "piQueryItemName";
	    public const string piQueryItemGroup   = "piQueryItemGroup";
	    public const string piQueryFilename    = "piQueryFilename";
	    public const string piQueryItemDescription = "piQueryItemDescription";
	    public const string picommandText  = "picommandText";
	    public const string pishouldProcessTsmFiles = "pishouldProcessTsmFiles";
	    public const string piParamRemoveSysInfoFile = "piParamRemoveSysInfoFile";

	    /// <summary>
	    /// Load, save, content and rename each have a separate parameter name. piParamExt holds the
	    /// extension parameter name.
	    /// </summary>
	    public const string piParamLoadSysInfoFile = "piParamLoadSysInfoFile";
	    public const string piParamFileName = "piParamFileName";
	    public const string piParamSaveFile = "piParamSaveFile";
        public const string piParamFileContent = "piParamFileContent";
	    public const string piParamNewSysFileName   = "piParamNewSysFileName";
	    public const string piParamExt = "piParamExt";

	    /// <summary>
	    /// Get, set and parameter for app settings are three separate names.
	    /// </summary>
	    public const string PiAppPropertySetting    = "PiAppPropertySetting";
	    public const string PiSetAppPropertySetting = "PiSetAppPropertySetting";
	    public const string PiParamAppPropertySetting = "PiParamAppPropertySetting";

	    // Diagnostics participant
	    public const string PiGetTracingConfiguration = "PiGetTracingConfiguration";
	    public const string PiSetTracingConfiguration = "PiSetTracingConfiguration";
        /// <summary>
        /// The diagnostics mode and the three tracing-flag sets each have their own parameter name.
        /// </summary>
        public const string PiParamDiagnosticsMode    = "PiParamDiagnosticsMode";
	    public const string PiParamDpTracingFlags = "PiParamDpTracingFlags";
	    public const string PiParamApiTracingFlags = "PiParamApiTracingFlags";
        public const string PiParamAgentTracingFlags  = "PiParamAgentTracingFlags";

        public const string PiParamFilesToRemove      = "PiParamFilesToRemove";

	    /// <summary>
	    /// These names select diagnostics operations: getting, generating and removing files,
	    /// finding the folder, running a custom script, and saving SQL database information.
	    /// </summary>
	    public const string PiDiagnosticsGetFiles       = "PiDiagnosticsGetFiles";
        public const string PiDiagnosticsGenerateFiles  = "PiDiagnosticsGenerateFiles";
        public const string PiDiagnosticsRemoveFiles    = "PiDiagnosticsRemoveFiles";
        public const string PiGetProblemDeterminationFolder   = "PiGetProblemDeterminationFolder";
        public const string PiDiagnosticsProcessCustomDiagnosticScript  = "PiDiagnosticsProcessCustomDiagnosticScript";
        public const string PiGetAndSaveSqlDbInfo = "PiGetAndSaveSqlDbInfo";
        public const string PiParamFolder  = "PiParamFolder";
	    public const string PiParamRemoveOldFiles     = "PiParamRemoveOldFiles";
	    /// <summary>
	    /// ProblemDeterminationFolder is a bare folder name and FcmPdShareName is a share name.
	    /// Neither one holds a path.
	    /// </summary>
	    public const string ProblemDeterminationFolder= "ProblemDetermination";
	    public const string FcmPdShareName            = "FcmPdShare";

	    /// <summary>
	    /// The list and snapshot-test names are whole identifiers that share the "PiGet" or
	    /// "PiTest" prefix.
	    /// </summary>
	    public const string PiGetVolumeList       = "PiGetVolumeList";
        public const string PiGetProviderList     = "PiGetProviderList";
        public const string PiGetWriterList       = "PiGetWriterList";        
        public const string PiGetSnapshotList     = "PiGetSnapshotList";
        public const string PiTestPersistentSnapshot    = "PiTestPersistentSnapshot";
        public const string PiTestNonPersistentSnapshot = "PiTestNonPersistentSnapshot";
        public const string PiTestResyncSnapshot  = "PiTestResyncSnapshot";
        
	    public const string PiParamVolume         = "PiParamVolume"; 
 
	    /// <summary>
	    /// CustomConfigurationSaveSettings starts with the whole text of CustomConfiguration, so
	    /// only an equality test tells the two apart.
	    /// </summary>
	    public const string CustomConfiguration   = "CustomConfiguration";
	    public const string CustomConfigurationSaveSettings = "CustomConfigurationSaveSettings";

        /// <summary>
        /// The client parameter names cover the node name, the options file, the acceptor service
        /// and its port, and the agent service.
        /// </summary>
        public const string PiParamClientNodeName = "PiParamClientNodeName";
        public const string PiParamClientOptFilename    = "PiParamClientOptFilename";
        public const string PiParamClientAcceptorServiceName    = "PiParamClientAcceptorServiceName";
        public const string PiParamClientAcceptorHttpPort       = "PiParamClientAcceptorHttpPort";
        public const string PiParamClientAgentServiceName       = "PiParamClientAgentServiceName";

	    /// <summary>
	    /// The schedule file names are whole identifiers, and PiGetCliScriptHeader sits among them.
	    /// </summary>
	    public const string PiGetFcmMmcScheduleCmdFilename      = "PiGetFcmMmcScheduleCmdFilename";
	    public const string PiGetCliScriptHeader  = "PiGetCliScriptHeader";

	    public const string PiGetFcmMmcScheduleTaskCmdFilename  = "PiGetFcmMmcScheduleTaskCmdFilename";
	    public const string PiGetFcmMmcScheduleTaskPsFilename   = "PiGetFcmMmcScheduleTaskPsFilename";
	    public const string PiDeleteScheduleFiles               = "PiDeleteScheduleFiles";
	    public const string PiDeleteScheduleActivityEntries     = "PiDeleteScheduleActivityEntries";
        public const string PiDeleteScheduleActivity            = "PiDeleteScheduleActivity";
        /// <summary>
        /// The task name, timestamp, execution time and results file each travel as a separate
        /// parameter.
        /// </summary>
        public const string PiParamTaskName     = "PiParamTaskName";
        public const string PiParamTaskTimeStamp      = "PiParamTaskTimeStamp";
	    public const string PiParamTaskExecutionTime  = "PiParamTaskExecutionTime";
	    public const string PiParamTaskResultsFileName= "PiParamTaskResultsFileName";

	    /// <summary>
	    /// The log-pruning name and its two parameters are separate names.
	    /// </summary>
	    public const string PiPruneLog                  = "PiPruneLog";
        public const string PiParamLogFile              = "PiParamLogFile";
	    public const string PiParamLogRetentionDays     = "PiParamLogRetentionDays";

        public const string PiGetUtcOffset      = "PiGetUtcOffset";

        /// <summary>
        /// The three computer-detail names are matched exactly.
        /// </summary>
        public const string PiComputerDetails       = "PiComputerDetails";
        public const string PiLinuxComputerDetails  = "PiLinuxComputerDetails";
        public const string PiFQDNName              = "PiFQDNName";

        public const string PiSubmitCmdlet = "PiSubmitCmdlet";
        public const string PiParamComputer = "PiParamComputer";
        public const string PiParamScript = "PiParamScript";
        public const string PiParamVariable = "PiParamVariable";
        /// <summary>
        /// Three generic parameter names, numbered 1 to 3, for use with PiSubmitCmdlet and its
        /// computer, script and variable parameters.
        /// </summary>
        public const string PiParam1 = "PiParam1";
        public const string PiParam2 = "PiParam2";
        public const string PiParam3 = "PiParam3";

        // common values for use in saving temporary data in the client wizard
        public const string PiWizardCache_Value_DNE  = "DNE";
        /// <summary>
        /// The two cache marker values are short words, compared as exact text. "DNE" is all
        /// capitals and "init" is all lower case.
        /// </summary>
        public const string PiWizardCache_Value_Init = "init";

        //static fields for the Local Scheduler dialog
        public const string PiWizardCache_LocalSchedulerPage1   = "LocalSchedulerPage1";
        /// <summary>
        /// The page key and the field keys form a two-level name: a page such as
        /// "LocalSchedulerPage2", then a field inside it such as "startDate". The field keys are
        /// lower camel case.
        /// </summary>
        public const string PiWizardCache_LocalSchedulerPage1_UseTSMScheduler = "UseTSMScheduler";

        public const string PiWizardCache_LocalSchedulerPage2   = "LocalSchedulerPage2";
        public const string PiWizardCache_LocalSchedulerPage2_StartDate  = "startDate";
        public const string PiWizardCache_LocalSchedulerPage2_StartTime   = "startTime";
        public const string PiWizardCache_LocalSchedulerPage2_EndTime   = "endTime";
        public const string PiWizardCache_LocalSchedulerPage2_RepeatEvery  = "repeatEvery";
        public const string PiWizardCache_LocalSchedulerPage2_Days   = "days";
        public const string PiWizardCache_LocalSchedulerPage2_Months   = "months";

	    // minimum version of FCM GUI and Reomoting to be compatible with the CLI remotely.
        public const string MinVersionRemotingPowerShell    = "3.0";
        public const string MinVersionRemotingFcmFs	        = "4.1.0.0";
        public const string MinVersionRemotingDpSql	        = "7.1.0.0";
        public const string MinVersionRemotingDpExc	        = "7.1.0.0";
        public const string MinVersionRemotingVssRequestor  = "7.1.0.0";
        public const string MinVersionSqlClone              = "8.1.6.0";

        // constants for dp for SQL on Linux package
        public const string SqlOnLinuxFolder        = "sqlonlinux";
        /// <summary>
        /// Each package name contains "*", so it acts as a search pattern rather than an exact file
        /// name. SuseDpSqlPackageFileName and RedHatDpSqlPackageFileName hold the same pattern.
        /// </summary>
        public const string SuseDpSqlPackageFileName      = @"TDP-SqlServer-*.x86_64.tar.gz";
	    public const string RedHatDpSqlPackageFileName    = @"TDP-SqlServer-*.x86_64.tar.gz";
        public const string UbuntuDpSqlPackageFileName    = @"TDP-SqlServer-*.x86_64_DEB.tar.gz";
	    /// <summary>
	    /// This is a constant expression built from literals and SqlOnLinuxFolder, so it is fixed
	    /// at compile time. It ends in "...\sqlonlinux\". The "&lt;version&gt;" markers are literal
	    /// text, and nothing in this class replaces them.
	    /// </summary>
	    public const string TdsqlcOnLinuxTarballOnMediaPath = @"<version>-TIV-FCM-Win\fcm\x64\mmc\<version>\" + 
																    @"enu\Program Files 64\Taltavel\FlashCopyManager\" + 
                                                                    SqlOnLinuxFolder + @"\";
        /// <summary>
        /// The Linux path uses forward slashes and ends in one, so a file name can be added
        /// directly after it.
        /// </summary>
        public const string TempPathOnLinux         = @"/tmp/dpsql/";
        public const string CheckOSScriptName       = "CheckOS.sh";

        //Ba client backage name for Linux copy
        public const string BaClientUbuntuPackageName = @"8.1.7.25-20180825B-TIV-TSMBAC-LinuxX86_DEB.tar";
        public const string BaclientUnzipedFolder     = @"bacli";
	    /// <summary>
	    /// The names are separated by spaces and keep a trailing space, so another name can be
	    /// appended with no separator added first.
	    /// </summary>
	    public const string GskpackagesNames = @"gskcrypt64_8.0-50.86.linux.x86_64.deb gskssl64_8.0-50.86.linux.x86_64.deb ";
        public const string TsmapipackageName = @"tivsm-api64.amd64.deb";
	    public const string BaclientpackageName = @"tivsm-ba.amd64.deb";



	    /// <summary>
	    /// Both arrays are static and not readonly, so one shared instance serves all callers and
	    /// any code can change it. The entries are upper case, so the input "yes" only matches
	    /// after being upper-cased or compared ignoring case. "YE" and "Y" accept shortened forms.
	    /// </summary>
	    public static string[] YesValues = { "YES", "YE", "Y" };
	    public static string[] NoValues  = { "NO", "N" };


        /// <summary>
        /// These are static fields, not const, so they are read at run time and can be reassigned.
        /// Unlike the const members, they cannot be used as switch case labels or attribute
        /// arguments.
        /// </summary>
        public static string Combined        = "Combined";
        public static string CurrentUser     = "CurrentUser"; 
        public static string Prompt          = "Prompt";
        public static string GroupTypeGroup  = "Group";
        public static string GroupTypeDashboard = "Dashboard";
        public static string GroupName       = "GroupName"; 
        public static string ComputerName    = "ComputerName";
        public static string TvComputerNodes = "TvComputerNodes";
        public static string SelectScopeNode = "SelectScopeNode"; 

        public static string MOUNT_RW_PREFIX = "(RW)";
        /// <summary>
        /// The option switches are built by putting a leader before a keyword. For example,
        /// parmforwardslash + parmfsconfigFile gives "/FSCONFigfile", and parmdash gives
        /// "-FSCONFigfile".
        /// </summary>
        public static string parmforwardslash = "/";
        public static string parmdash = "-";
        public static string parmfsconfigFile = "FSCONFigfile";
        public static string paramsqlconfigFile = "SQLCONFigfile";
        public static string paramexcconfigFile = "EXCCONFigfile";
        public static string paramfsoptFile = "FSOPTfile";
        public static string paramsqloptFile = "SQLOPTfile";
        public static string paramexcoptFile = "EXCOPTfile";
        public static string paramsqlinstanceNames = "SQLINSTancenames";
        public static string paramfcmcustomconfigfile = "FCMCUSTConfigfile";

        /// <summary>
        /// paramMsc includes its leading dot, unlike the mail extensions. A console file name is
        /// built as name + ".msc", and paramAuthorMode holds the single letter "A".
        /// </summary>
        public static string parammmcExcecutable = "mmc.exe";
        public static string paramMsc = ".msc";
        public static string paramAuthorMode = "A";

        /// <summary>
        /// Inactive and Active are capitalised whole words.
        /// </summary>
        public static string Inactive = "Inactive";
        public static string Active = "Active";
    }
    
    //FORMATTER:ON - Turn formatter back On.
}
