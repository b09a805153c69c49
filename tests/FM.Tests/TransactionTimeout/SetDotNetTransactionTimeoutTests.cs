/*
 * Tests a separate console tool by starting it under mono against a throwaway runtime folder, then
 * reading the machine.config it rewrote and the backup it left. The constructor builds that
 * folder, each test writes its own starting machine.config, Run starts the tool and checks that it
 * exited cleanly and named that config, and Dispose deletes the folder. The timeout parsing is
 * tested on its own by calling the tool's private static GetTimeout through reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xunit;

namespace FM.Tests.TransactionTimeout
{
    /// <summary>
    /// The tool changes Config/machine.config under the runtime's directory. Under Mono that
    /// directory is the folder of mscorlib.dll, which MONO_PATH can point elsewhere; so the tool runs
    /// as it is against a made-up runtime folder (a copy of mscorlib.dll and a made-up
    /// machine.config), and the real machine.config is never touched.
    /// </summary>
    public class SetDotNetTransactionTimeoutTests : IDisposable
    {
        /// <summary>
        /// A new GUID for every test instance, and xUnit makes one instance per test, so no two
        /// tests share a runtime folder or its config.
        /// </summary>
        private readonly string runtimeDir = Path.Combine(Path.GetTempPath(), "fm-runtime-" + Guid.NewGuid().ToString("N"));
        private string ConfigPath => Path.Combine(runtimeDir, "Config", "machine.config");

        public SetDotNetTransactionTimeoutTests()
        {
            Directory.CreateDirectory(Path.Combine(runtimeDir, "Config"));
            // The copied assembly is the one that defines object in this process, so the folder
            // holds a real mscorlib.dll for the tool to load.
            File.Copy(typeof(object).Assembly.Location, Path.Combine(runtimeDir, "mscorlib.dll"));
        }

        public void Dispose() => Directory.Delete(runtimeDir, true);

        private string Run(string args)
        {
            // The tool's executable is looked for in the test run's base directory, next to the
            // test assembly.
            var tool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VALMEBEX.Appserver.SetDotNetTransactionTimeout.exe");
            var start = new ProcessStartInfo("mono", "\"" + tool + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // Only the child process gets this MONO_PATH; the test process keeps its own runtime.
            start.EnvironmentVariables["MONO_PATH"] = runtimeDir;
            using (var process = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full output pipe cannot stall the
                // tool while the test waits for it to exit.
                var output = process.StandardOutput.ReadToEnd();
                // At most 60000 ms, one minute; a tool that hangs fails the test instead of
                // blocking the run.
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
                // The printed path must be the made-up config, which shows the tool worked on the
                // folder given through MONO_PATH.
                Assert.Contains(ConfigPath, output);
                return output;
            }
        }

        /// <summary>
        /// Single fails when the config has no machineSettings element or more than one, so a
        /// duplicated element also fails the test.
        /// </summary>
        private string MaxTimeout() =>
            (string)XElement.Load(ConfigPath).Descendants("machineSettings").Single().Attribute("maxTimeout");

        [Fact]
        public void SetsTheMaximumTimeoutAndKeepsABackup()
        {
            const string original = "<configuration><system.transactions><machineSettings maxTimeout=\"00:10:00\" /></system.transactions></configuration>";
            File.WriteAllText(ConfigPath, original);

            Run("-timeout=45 -nowait");

            // 45 minutes are written in TimeSpan form, "00:45:00".
            Assert.Equal("00:45:00", MaxTimeout());
            // The .bak file beside the config holds exactly the text it had before the change.
            Assert.Equal(original, File.ReadAllText(ConfigPath + ".bak"));
        }

        [Fact]
        public void RollbackRestoresTheBackupAndWritesNoTimeout()
        {
            // This config has no system.transactions element, so the first run has to add it.
            const string original = "<configuration><configSections /></configuration>";
            File.WriteAllText(ConfigPath, original);
            Run("-timeout=45 -nowait");
            Assert.Equal("00:45:00", MaxTimeout());

            // The backup is put back, and the -timeout=60 given together with -rollback is not
            // written; the config equals its first text.
            var output = Run("-rollback -timeout=60 -nowait");

            Assert.Contains("Rolling back", output);
            Assert.Equal(original, File.ReadAllText(ConfigPath));
        }

        /// <summary>
        /// Cases: no timeout gives 30 minutes, text that is not a number gives 30, 1000 is cut to
        /// 720, and with "-TIMEOUT=60" before "-timeout=90" the upper-case name is read and the
        /// earlier value, 60, is taken.
        /// </summary>
        [Theory]
        [InlineData(30, "-nowait")]
        [InlineData(30, "-timeout=abc")]
        [InlineData(720, "-timeout=1000")]
        [InlineData(60, "-TIMEOUT=60", "-timeout=90")]
        public void TimeoutDefaultsTo30MinutesAndIsCappedAt720(int minutes, params string[] args)
        {
            // With throwOnError true, a tool assembly that cannot be loaded fails the test here
            // rather than as a null later.
            var program = Type.GetType("VALMEBEX.Appserver.SetDotNetTransactionTimeout.Program, VALMEBEX.Appserver.SetDotNetTransactionTimeout", true);
            var getTimeout = program.GetMethod("GetTimeout", BindingFlags.NonPublic | BindingFlags.Static);

            // The whole args array is the single argument; the boxed TimeSpan that comes back is
            // compared with the expected minutes.
            Assert.Equal(TimeSpan.FromMinutes(minutes), getTimeout.Invoke(null, new object[] { (IEnumerable<string>)args }));
        }
    }
}
