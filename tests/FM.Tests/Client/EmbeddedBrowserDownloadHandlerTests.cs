/*
 * Checks that a completed download of an executable script is not launched. If run, the script
 * would create a marker file, so the marker's absence shows it was left alone. Each test gets its
 * own temporary directory, created in the constructor and removed with its contents in Dispose.
 */
using System;
using System.IO;
using CefSharp;
using FM.Client.ViewModel.HelperClasses.S103;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Downloads in the sign-in browser (S103): the user picks where the file is saved; once it
    /// is complete, only a document is opened.
    /// </summary>
    public class EmbeddedBrowserDownloadHandlerTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "fm-download-" + Guid.NewGuid().ToString("N"));

        public EmbeddedBrowserDownloadHandlerTests()
        {
            Directory.CreateDirectory(directory);
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        [Fact]
        public void A_downloaded_program_is_not_run()
        {
            var program = Path.Combine(directory, "setup.sh");
            var ran = Path.Combine(directory, "ran");
            File.WriteAllText(program, "#!/bin/sh\ntouch '" + ran + "'\n");
            // Waiting for chmod makes sure the execute bit is set before the handler sees the
            // file; without it, a missing marker would prove nothing.
            using (var chmod = System.Diagnostics.Process.Start("chmod", "u+x \"" + program + "\""))
            {
                chmod.WaitForExit();
            }

            new EmbeddedBrowserDownloadHandler().OnDownloadUpdated(null, null, new DownloadItem { FullPath = program, IsComplete = true }, null);

            // A launch would run as a separate process, so the test gives it a second before
            // looking for the marker.
            System.Threading.Thread.Sleep(1000);
            Assert.False(File.Exists(ran));
        }
    }
}
