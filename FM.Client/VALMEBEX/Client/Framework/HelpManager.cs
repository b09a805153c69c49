using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// The help manager class; responsible for maintaining the compiled help menu
    /// </summary>
    public class HelpManager : IHelpManager
    {
        /// <summary>
        /// The view navigator
        /// </summary>
        private readonly IViewNavigator viewNavigator;

        /// <summary>
        /// The default file name of the help file
        /// </summary>
        private const string HelpFile = "HelpFile.chm";

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpManager"/> class.
        /// </summary>
        public HelpManager(IViewNavigator viewNavigator)
        {
            this.viewNavigator = viewNavigator;
        }

        /// <summary>
        /// Display context sensitive help for the current screen
        /// </summary>
        public void ShowContextSensitiveHelp()
        {
            string helpFile = GetHelpFile();
            // The topmost popup takes priority over the current view.
            var current = viewNavigator.Popups.LastOrDefault() ?? viewNavigator.Current;
            // A view model implementing the interface wins over the attribute on its class.
            IHelpContextProvider helpContextProvider = current.UntypedViewModel as IHelpContextProvider ??
                                                       HelpContextAttribute.Extract(current.UntypedViewModel);
            if (helpContextProvider != null && helpContextProvider.HelpContext >= 0)
            {
                Help.ShowHelp(null, helpFile, HelpNavigator.TopicId, helpContextProvider.HelpContext.ToString());
            }
            else
            {
                Help.ShowHelp(null, helpFile);
            }
        }

        /// <summary>
        /// Shows the help for the specified index.
        /// </summary>
        /// <param name="helpIndex">Index of the help.</param>
        public void ShowHelpForIndex(int helpIndex)
        {
            Help.ShowHelp(null, GetHelpFile(), HelpNavigator.TopicId, helpIndex.ToString());
        }

        /// <summary>
        /// Gets the help file to use
        /// </summary>
        /// <returns>The help file name</returns>
        private string GetHelpFile()
        {
            bool isRunningLocally = IsRunningLocally();

            // On a fixed drive the installed file is used; otherwise a versioned copy in temp is
            // used, since compiled help often will not open from network locations.
            string fileName = isRunningLocally ? GetInstalledHelpFileName() : GetLocalCopyFileName();
            
            // The version in the file name makes a new release copy afresh instead of reusing an
            // old file.
            if (!isRunningLocally && !File.Exists(fileName))
            {
                CopyFile(GetInstalledHelpFileName(), fileName);
            }
            
            return fileName;
        }

        /// <summary>
        /// Gets if running locally
        /// </summary>
        /// <returns>True if running locally</returns>
        private static bool IsRunningLocally()
        {
            bool isRunningLocally = false;
            string founderLocation = Assembly.GetExecutingAssembly().Location;
            // UNC paths have no drive letter, so they count as not local.
            if (founderLocation.Contains(Path.VolumeSeparatorChar))
            {
                string drive = founderLocation.Substring(0, founderLocation.IndexOf(Path.VolumeSeparatorChar));
                var driveInfo = new DriveInfo(drive);
                isRunningLocally = driveInfo.DriveType == DriveType.Fixed;
            }
            return isRunningLocally;
        }

        /// <summary>
        /// The local file name
        /// </summary>
        /// <returns>The file name of the local help file</returns>
        private string GetLocalCopyFileName()
        {
            return Path.Combine(
                Path.GetTempPath(),
                string.Format(
                    "{0}_{1}{2}",
                    Path.GetFileNameWithoutExtension(HelpFile),
                    GetProgramVersion(),
                    Path.GetExtension(HelpFile)));
        }

        /// <summary>
        /// Gets the installed help file name.
        /// </summary>
        /// <returns>The installed help file name</returns>
        private static string GetInstalledHelpFileName()
        {
            string fileFounder = Assembly.GetExecutingAssembly().Location;
            return Path.Combine(
                Path.GetDirectoryName(fileFounder),
                HelpFile);
        }

        /// <summary>
        /// Copies a file from the location of sourceFileName to the new location destinationFileName
        /// </summary>
        /// <param name="sourceFileName">The source file name.</param>
        /// <param name="destinationFileName">Name of the destination file.</param>
        private static void CopyFile(string sourceFileName, string destinationFileName)
        {
            using (var inputStream = new FileStream(sourceFileName, FileMode.Open, FileAccess.Read))
            {
                // OpenOrCreate does not truncate, but this only runs when the file does not exist.
                using (var outputStream = new FileStream(destinationFileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    const int bufferSize = 1024 * 64; // 64K buffer.
                    var buffer = new byte[bufferSize];

                    int bytesRead;
                    while ((bytesRead = inputStream.Read(buffer, 0, bufferSize)) > 0)
                    {
                        outputStream.Write(buffer, 0, bytesRead);
                    }
                }
            }
        }

        /// <summary>
        /// The current program version
        /// </summary>
        /// <returns>Gets the program version from file version info</returns>
        private string GetProgramVersion()
        {
            Assembly fmClientAssembly = Assembly.GetAssembly(GetType());
            return FileVersionInfo.GetVersionInfo(fmClientAssembly.Location).ProductVersion;
        }
    }
}
