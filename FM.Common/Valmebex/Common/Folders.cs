/*
 * Resolves the folders used by the product's components, mostly by reading a "path" value from
 * registry keys under HKEY_LOCAL_MACHINE through GetPath or GetInstallPath. Many properties start
 * from the snap-in key's path and append a fixed subfolder name, and two of them also create that
 * folder on first access. Media folders come from a "media" value that the FmMediaFolder setter
 * can also write, and the versioned media folders add platform, component and a numeric subfolder
 * found on disk. Registry failures are traced rather than thrown, so callers get an empty string
 * or null and must check for it.
 */
using System;
using System.IO;
using System.Reflection;

using Fm.Diagnostics.Tracing;
using Microsoft.Win32;

namespace Valmebex.Common {

  /// <summary>
  /// Every member is static, so the public constructor only yields an instance with no state of its
  /// own.
  /// </summary>
  public class Folders {

    //-----------------------------------------------------------------------

    public Folders () {
    }
    
    //-----------------------------------------------------------------------

    private static string _platform = StringUtils.GetPlatform();

    //-----------------------------------------------------------------------
    public static string AppRoot {
      // GetExecutingAssembly is the assembly that contains this class, so the result is this
      // library's folder, which is not necessarily the folder of the program that loaded it.
      get {
        // CodeBase is in URI form, so it is turned into a local file system path before the
        // directory is taken.
        return Path.GetDirectoryName (new Uri (System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
      }
    } //--------------------------------------------------------------------------

    // component folder
    public static string ComponentRoot
    {
      get
      {
        // The component root sits beside the snap-in folder: for a snap-in path C:\A\B the parent
        // is C:\A and the result is C:\A\tsm.
        String folder = String.Empty;
        String fmSnapinFolder = FmSnapinFolder;
        String parentFolder = String.Empty;

        // GetPath yields null when the key is absent, so this check keeps GetDirectoryName from
        // being called on it.
        if (!String.IsNullOrEmpty(fmSnapinFolder))
        {
          parentFolder = Path.GetDirectoryName(fmSnapinFolder);
        }

        // GetDirectoryName returns an empty string for "." (the default when the "path" value is
        // missing) and null for a drive root, so both cases end here with an empty folder.
        if (!String.IsNullOrEmpty(parentFolder))
        {
          folder = Files.PathCombine(parentFolder, "tsm");
        }

        if (String.IsNullOrEmpty(folder))
        {
          // The error is only traced, and the caller still receives the empty string.
          Tm.TraceError(Tm.TraceFm, 1, "Empty component root");
        }

        return folder;
      }
    }//--------------------------------------------------------------------------

    // BA Client Folder
    public static string BAClientFolder {
      get {
        // Registry.GetValue returns null if the key does not exist and "." if only the "path"
        // value is missing, so callers can receive either.
        return GetPath ("hkey_local_machine\\software\\ibm\\adsm\\currentversion\\backupclient"); 
      }
    }//--------------------------------------------------------------------------

    // Data Protection for Exchange Folder
    public static string DpExchangeFolder {
      get {
        return GetPath ("hkey_local_machine\\software\\ibm\\adsm\\currentversion\\tdpexchange"); 
      }
    }//--------------------------------------------------------------------------

    public static string DpFileSystemFolder {
      get {
        return GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc");
      }
    }//--------------------------------------------------------------------------

    // Data Protection for SQL Folder
    public static string DpSqlFolder {
      get {
        return GetPath ("hkey_local_machine\\software\\ibm\\adsm\\currentversion\\tdpsql");
      }
    }//--------------------------------------------------------------------------

    // Data Protection for VM Recovery Agent Folder
    public static string DpVmRaFolder
    {
      get
      {
        String folder = null;

        // The native registry view is tried first, and the Wow6432Node view, where 32-bit installs
        // write on 64-bit Windows, is read only when that gives null or empty.
        folder = GetInstallPath("hkey_local_machine\\software\\ibm\\recoveryagent", "InstallPath");
        // A missing InstallPath value yields ".", which is not empty, so in that case the
        // Wow6432Node key is never consulted.
        if (String.IsNullOrEmpty(folder))
        {
          folder = GetInstallPath("hkey_local_machine\\software\\wow6432node\\ibm\\recoveryagent", "InstallPath");
        }

        return folder;
      }
    }//--------------------------------------------------------------------------

    // data protection for VMWare license folder
    public static string DpVmwareLicenseFolder
    {
      get
      {
        String folder = null;

        // Uses the same two-step lookup as DpVmRaFolder, with the "path" value name.
        folder = GetInstallPath("hkey_local_machine\\software\\ibm\\tdpvmware\\vmwarelicense", "path");
        if (String.IsNullOrEmpty(folder))
        {
          folder = GetInstallPath("hkey_local_machine\\software\\wow6432node\\ibm\\tdpvmware\\vmwarelicense", "path");
        }

        return folder;
      }
    }//--------------------------------------------------------------------------

    // data protection for Hyperv license folder
    public static string DpHypervLicenseFolder
    {
      get
      {
        String folder = null;

        // Same native-then-Wow6432Node lookup as the other license folders.
        folder = GetInstallPath("hkey_local_machine\\software\\ibm\\adsm\\currentversion\\hypervlic", "path");
        if (String.IsNullOrEmpty(folder))
        {
          folder = GetInstallPath("hkey_local_machine\\software\\wow6432node\\ibm\\adsm\\currentversion\\hypervlic", "path");
        }

        return folder;
      }
    }//--------------------------------------------------------------------------

    // IBM VSS provider
    public static String IbmVssProviderFolder {
      get {
        String free = null;

        try {

          // ImagePath holds the service's executable file, so taking its directory gives the
          // install folder: C:\x\svc.exe becomes C:\x.
          free = (String)Registry.GetValue (@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\IBMVSS", "ImagePath", String.Empty);

          if (!String.IsNullOrEmpty (free)) {
            free = Path.GetDirectoryName (free);
          }

        } catch (Exception e) {
          // Any failure, including an ImagePath that is not a string, yields null instead of the
          // empty string used elsewhere.
          free = null;
          Tm.TraceException (Tm.TraceFm, e);
        }

        return free; 
      }
    } //---------------------------------------------------------

    // IBM XIV and DS8000 provider
    public static String IbmXivProviderFolder {
      get {
        String free = null;

        try {

          // The system-wide TEMP is read from the Session Manager environment key, so the result
          // does not depend on the current user's or process's TEMP setting.
          free = (string)Registry.GetValue (@"hkey_local_machine\SYSTEM\CurrentControlSet\Control\Session Manager\Environment", "TEMP", String.Empty);

          if (!String.IsNullOrEmpty (free)) {
            free = Files.PathCombine (free, "xprovdotnet");
          }

        } catch (Exception e) {
          free = null;
          Tm.TraceException (Tm.TraceFm, e);
        }

        return free;
      }
    } //---------------------------------------------------------

    // Media folder
    public static string FmMediaFolder {
      get {
        // Each read goes to the registry again; nothing is cached.
        return GetMediaPath();
      }
      set {
        // Writing under HKEY_LOCAL_MACHINE needs sufficient rights; a failed write is only traced,
        // so the setter never reports failure.
        SetMediaPath(value);
      }
    } //--------------------------------------------------------------------------

    // Media folder for MMC
    public static string FmMediaFolderMmc {
      get {
        return GetVersionedMediaPath("mmc");
      }
    } //--------------------------------------------------------------------------

    // Media folder for DP SQL
    public static String FmMediaFolderDpSql {
      get {
        return GetVersionedMediaPath("sql");
      }
    } //--------------------------------------------------------------------------

    // Media folder for DP Exchange
    public static String FmMediaFolderDpExchange {
      get {
        return GetVersionedMediaPath("exc");
      }
    } //--------------------------------------------------------------------------

    // Media folder for VssRequestor (required so that VssRestore /U or /UI can identify the specific media version to use)
    public static string FmMediaFolderVssRequestor {
      get {
        return GetVersionedMediaPath("vss");
      }
    } //--------------------------------------------------------------------------

    // retrieve media from the specific version subfolder given a component
    private static string GetVersionedMediaPath(string component) {
      // Builds media\fcm\<platform>\<component> and adds a version subfolder only if the first
      // subfolder's name is an integer: with media D:\m and component "sql", a first subfolder "5"
      // gives D:\m\fcm\<platform>\sql\5, while a first subfolder "logs" leaves
      // D:\m\fcm\<platform>\sql.
      String folder = null;
      String scriptsFolder = null;
      int dummy = 0;

      // When no media value is stored, the method returns null rather than a partial path.
      if (!String.IsNullOrEmpty(FmMediaFolder)) {
        folder = Files.PathCombine(FmMediaFolder, "fcm\\" + _platform + "\\" + component);
        scriptsFolder = GetSubfolder(folder);

        if (!String.IsNullOrEmpty(scriptsFolder) && Int32.TryParse(scriptsFolder, out dummy)) {
          // Plain concatenation is used here because the folder already ends with the component
          // name and has no trailing separator.
          folder = folder + "\\" + scriptsFolder;
        }
      }

      return folder;
    }

    // retrieve first sub-folder given a parent
    private static string GetSubfolder(string folder) {
      String free = null;

      // A missing folder yields null, which the caller treats as "no version subfolder".
      if (!String.IsNullOrEmpty(folder) && Directory.Exists(folder)) {

        String[] subdirs = Directory.GetDirectories(folder);

        if (subdirs.Length > 0) {
          // Directory.GetDirectories does not sort its results, so with several version folders
          // the chosen one depends on the order in which the file system lists them.
          free = Path.GetFileName(subdirs[0]);
        }
      }

      return free;
    }

    //-----------------------------------------------------------------------

    // Snapin/CLI folder
    public static string FmSnapinFolder {
      get {
        return GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc");
      }
    } //--------------------------------------------------------------------------

    // Tivoli Installation inventory folder
    public static string TivoliInventoryFolder {
      get {
        // "TIVINV" is appended directly, so the stored path must end with a separator to name a
        // subfolder; a null lookup gives just "TIVINV".
        return GetPath("hkey_local_machine\\software\\ibm\\adsm\\currentversion") + "TIVINV";
      }
    } //--------------------------------------------------------------------------

    // DPSQL script folder
    public static string DpsqlScriptsFolder {
      get {
        // Depends on DpSqlFolder, so a missing DP SQL key propagates into this result.
        return Files.PathCombine(DpSqlFolder, "scripts");
      }
    } //--------------------------------------------------------------------------

    // Cmdlet trace folder
    public static string FmCmdletTraceFolder {
      get {
        return Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "CmdletTrace");
      }
    } //--------------------------------------------------------------------------

    // Snapin managed capacity folder
    public static string FmSnapinManagedCapacityFolder {
      get {
        return Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "ManagedCapacity");
      }
    } //--------------------------------------------------------------------------

    // Snapin Provisioning folder
    public static string FmSnapinProvisioningFolder {
      get {
        return Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "Provisioning");
      }
    } //--------------------------------------------------------------------------

    // Snapin Problem Determination tool
    public static string FmSnapinProblemDeterminationFolder {
      get {
        // The folder is created on demand so callers can write problem-determination output
        // without checking it first.
        String folder = Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "ProblemDetermination");

        try {
          if (!Directory.Exists(folder)) {
            Directory.CreateDirectory(folder);
          }
        } catch (Exception e) {
          // A creation failure is only traced; the path is returned even though the folder may not
          // exist.
          Tm.TraceException(Tm.TraceFm, e);
        }

        return folder;
      }
    } //--------------------------------------------------------------------------

    // email logs folder
    public static string FmSnapinEmailFolder {
      get {
        // Like the problem-determination folder, this is created on first access and returned even
        // if creation failed.
        String folder = Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "Email");

        try {
          if (!Directory.Exists(folder)) {
            Directory.CreateDirectory(folder);
          }
        } catch (Exception e) {
          Tm.TraceException(Tm.TraceFm, e);
        }

        return folder;
      }
    } //--------------------------------------------------------------------------

    // Snapin Scheduler folder where XML scheduling task files are stored
    public static string FmSnapinSchedulerFolder {
      get {
        return Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "ScheduledTasks");
      }
    } //--------------------------------------------------------------------------

    // Snapin Scheduler folder, cmds sub-folder
    public static string FmSnapinSchedulerCmdsFolder {
      get {
        Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "ScheduledTasks");
        // Each call reads the registry again through FmSnapinSchedulerFolder and appends the
        // subfolder by string concatenation.
        return FmSnapinSchedulerFolder + "\\cmds";
      }
    } //--------------------------------------------------------------------------

    // Snapin Scheduler folder, results sub-folder
    public static string FmSnapinSchedulerResultsFolder {
      get {
        Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "ScheduledTasks");
        // Same construction as the cmds folder, with "results" as the subfolder.
        return FmSnapinSchedulerFolder + "\\results";
      }
    } //--------------------------------------------------------------------------

    // Snapin scripts folder
    public static string FmSnapinScriptsFolder {
      get {
        return Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "scripts");
      }
    } //--------------------------------------------------------------------------

    // Snapin filter files folder
    public static string FmSnapinFilterFileFolder {
      get {
        return Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "FilterFiles");
      }
    } //--------------------------------------------------------------------------

    // Snapin Exchange EDB folder
    public static string FmFastBackEdbFolder {
      get {
        return Files.PathCombine(GetPath("hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc"), "ExchangeEDB");
      }
    } //--------------------------------------------------------------------------

    // Path to linuxdpsql
    public static string FmSnapinLinuxDpSqlFolder {
      get {
        // FmSnapinFolder reads the same snap-in key as the other snap-in folders, so all of them
        // share one base path.
        return Files.PathCombine(FmSnapinFolder, "sqlonlinux");
      }
    } //--------------------------------------------------------------------------

    //-----------------------------------------------------------------------

    public static string GetInstallPath(string keyName, string valueName = "path") {
      
      // Returns the named value, "." when the value is missing, or null when the key is missing; a
      // non-string value or a malformed key name throws inside the try and leaves the empty
      // string.
      String free = String.Empty;

      lock (new Object()) {

        try {

          free = (string)Registry.GetValue(keyName, valueName, ".");

        } catch (Exception e) {
          Tm.TraceException(Tm.TraceFm, e);
        }
      }

      return free;
    } //----------------------------------------------------------

    /// <summary>
    /// Equivalent to GetInstallPath with the value name "path", and follows the same null, "." and
    /// empty-string rules.
    /// </summary>
    public static string GetPath(string keyName) {
      
      String free = String.Empty;

      lock (new Object()) {

        try {

          free = (string)Registry.GetValue(keyName, "path", ".");

        } catch (Exception e) {
          Tm.TraceException(Tm.TraceFm, e);
        }
      }

      return free;
    } //----------------------------------------------------------

    /// <summary>
    /// Reads the "media" value from the snap-in key, the same key the setter writes.
    /// </summary>
    private static string GetMediaPath() {
      
      String keyName = "hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc";

      String free = String.Empty;

      String sMethodName = MethodBase.GetCurrentMethod().ToString();

      lock (new Object()) {
        try {
          // The default here is the empty string, not ".", so a missing value reads as empty; a
          // missing key still gives null.
          String safe = (string)Registry.GetValue(keyName, "media", "");
          free = safe;

        } catch (Exception e) {
          Tm.TraceException(Tm.TraceFm, e);
        }
      }

      return free;
    } //----------------------------------------------------------

  
    /// <summary>
    /// Registry.SetValue creates the key if it does not exist and stores a string value.
    /// </summary>
    private static string SetMediaPath(string value) {

      String free = String.Empty;

      String sMethodName = MethodBase.GetCurrentMethod().ToString();

      String keyName = "hkey_local_machine\\software\\ibm\\flashcopymanager\\currentversion\\mmc";

      lock (new Object()) {
        try {
          // A null value makes Registry.SetValue throw; the exception is caught and traced, and
          // nothing is written.
          Registry.SetValue(keyName, "media", value);
        } catch (Exception e) {
          Tm.TraceException(Tm.TraceFm, e);
        }
      }

      // The return value is always the empty string, and the FmMediaFolder setter ignores it.
      return free;
    } //----------------------------------------------------------
  }
}
