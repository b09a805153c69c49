using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace FM.Tests.InstallHelper
{
    public class InstallHelperTests
    {
        // Test data: a made-up console program named like the client. It sleeps, then writes the
        // arguments it got into args.txt beside itself.
        private const string MadeUpClient =
            "class P { static void Main(string[] a) { System.Threading.Thread.Sleep(1500); " +
            "System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"args.txt\", string.Join(\" \", a)); } }";

        [Fact]
        public void StartsTheClientFromItsOwnFolderWithInstallAndWaitsForIt()
        {
            var folder = Path.Combine(Path.GetTempPath(), "fm-installhelper-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var helper = Path.Combine(folder, "FM.Client.InstallHelper.exe");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FM.Client.InstallHelper.exe"), helper);
                var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                    new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(folder, "FM.Client.App.exe") },
                    MadeUpClient);
                Assert.False(compiled.Errors.HasErrors);

                // Started from another working directory: the client must be found beside the helper.
                var run = Process.Start(new ProcessStartInfo("mono", "\"" + helper + "\"")
                {
                    UseShellExecute = false,
                    WorkingDirectory = Path.GetTempPath()
                });
                Assert.True(run.WaitForExit(60000));

                Assert.Equal(0, run.ExitCode);
                // The file is written at the client's end, so it is there only if the helper waited.
                Assert.Equal("-Install", File.ReadAllText(Path.Combine(folder, "args.txt")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
