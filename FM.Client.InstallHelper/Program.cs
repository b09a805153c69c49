/*
 * Starts the client executable found beside this helper with the -Install argument and blocks
 * until it exits.
 */
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace FM.Client.InstallHelper
{
    class Program
    {
        static void Main(string[] args)
        {
            DirectoryInfo directoryInfo = GetDirectoryInfo();

            // Install client application
            var startinfo = new ProcessStartInfo();
            startinfo.Arguments = "-Install";
            startinfo.CreateNoWindow = true;
            startinfo.FileName = Path.Combine(directoryInfo.FullName, "FM.Client.App.exe");
            startinfo.UseShellExecute = true;
            var process = new Process
            {
                StartInfo = startinfo
            };
            process.Start();
            // This helper stays running until the install finishes, but the exit code is never
            // read.
            process.WaitForExit();
            process.Close();
        }

        private static DirectoryInfo GetDirectoryInfo()
        {
            // Resolves the folder of the running assembly file, so the client is found next to
            // this helper regardless of the current working directory.
            return Directory.GetParent(Assembly.GetExecutingAssembly().Location);
        }
    }
}
