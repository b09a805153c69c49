using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace VALMEBEX.Appserver.SetDotNetTransactionTimeout
{
    /// <summary>
    /// This utility program can be used to correct a timeout error that occurs
    /// when .Net is used to access a SQL database.  It needs to be executed as
    /// an Admin user on the web server installed in the application 
    /// environment.  It works by updating the .Net Framework's machine config file
    /// with a new maximum timeout value for transactions.
    /// 
    /// Note:  A better solution is to perform the update when the appserver 
    /// installation completes.  If this program still doesn't fix a timeout error 
    /// after making the recommended changes to the .Net Framework, 
    /// then contact OPS to get this update performed on the appserver installation.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Main entry point.
        /// </summary>
        /// <param name="args">
        /// Can include the following when starting this program:
        /// 
        /// -rollback: Rolls the .Net Framework machine.config file back to its original state.
        /// 
        /// -timeout=nn where nn represents the minutes timeout value used when setting the maximum timeout.
        ///            Default: -timeout=30
        ///            Maximum: -timeout=720
        /// 
        /// -nowait: Prevents this program from waiting for the user to press enter before completing execution, 
        ///          useful when executing as part of a script.
        /// </param>
        static void Main(string[] args)
        {
            // Rollback takes precedence, so when -rollback is given no timeout is written, even if
            // -timeout is also present.
            if (!Rollback(args))
            {
                var configuredTimeout = GetTimeout(args);
                // This is the directory of the runtime running this process, so a 32-bit or 64-bit
                // process picks the matching framework folder and only that folder's
                // machine.config is changed.
                var netFrameworkDirectory = RuntimeEnvironment.GetRuntimeDirectory();
                var configPath = Path.Combine(netFrameworkDirectory, "Config", "machine.config");
                Console.WriteLine($"Configuration file: {configPath}");

                // Backup the original configuration.

                var backupPath = configPath + ".bak";
                // Overwrite is allowed, so every run replaces the backup with the file as it
                // stands. After a second run, the backup already holds the first run's timeout,
                // and rollback restores that.
                File.Copy(configPath, backupPath, true);
                Console.WriteLine($"Backup file created: {backupPath}");

                // Load the existing configuration file.

                var configuration = XElement.Load(configPath);
                
                // This searches the whole document and takes the first match at any depth. If none
                // exists, a new element is appended at the end of the root.
                var transactions = configuration.Descendants("system.transactions").Select(transaction => transaction).FirstOrDefault();
                if (transactions == null)
                {
                    transactions = new XElement("system.transactions");
                    configuration.Add(transactions);
                }

                // The same first-match rule applies here, within the chosen system.transactions
                // element.
                var machineSettings = transactions.Descendants("machineSettings").Select(settings => settings).FirstOrDefault();
                if (machineSettings == null)
                {
                    machineSettings = new XElement("machineSettings");
                    transactions.Add(machineSettings);
                }

                // TimeSpan text is hours:minutes:seconds, so 30 minutes is written as "00:30:00"
                // and 720 minutes as "12:00:00". Any existing value is replaced.
                machineSettings.SetAttributeValue("maxTimeout", configuredTimeout.ToString());
                Console.WriteLine($"Timeout set to: {configuredTimeout}");

                // Save the updated configuration file.

                configuration.Save(configPath);
                Console.WriteLine($"Configuration file saved: {configPath}");
            }

            if (WaitForUser(args))
            {
                Console.ReadLine();
            }
        }

        /// <summary>
        /// Executes a rollback of the .Net Framework machine config file if requested.
        /// </summary>
        /// <param name="args">Command line arguments.</param>
        /// <returns>True if rolled back, otherwise false.</returns>
        private static bool Rollback(IEnumerable<string> args)
        {
            // This is a prefix match, so any argument beginning with -rollback counts.
            var isRollback = args.Where(arg => arg.StartsWith("-rollback", StringComparison.CurrentCultureIgnoreCase)).Any();
            if (isRollback)
            {
                var netFrameworkDirectory = RuntimeEnvironment.GetRuntimeDirectory();
                var configPath = Path.Combine(netFrameworkDirectory, "Config", "machine.config");
                var backupPath = configPath + ".bak";
                if (File.Exists(backupPath))
                {
                    Console.WriteLine($"Rolling back to: {backupPath}");
                    // This replaces the current config with the backup; the backup itself is kept.
                    File.Copy(backupPath, configPath, true);
                }
                else
                {
                    Console.WriteLine($"Unable to roll back, backup file does not exist: {backupPath}");
                }
            }
            return isRollback;
        }

        /// <summary>
        /// Determines the maximum timeout value to use.
        /// </summary>
        /// <param name="args">Command line arguments.</param>
        /// <returns>Maximum timeout value.</returns>
        private static TimeSpan GetTimeout(IEnumerable<string> args)
        {
            // Only the first -timeout= argument is used, and its value is the text after the
            // equals sign.
            var timeoutText = args.Where(arg => arg.StartsWith("-timeout=", StringComparison.CurrentCultureIgnoreCase)).Select(arg => arg.Substring("-timeout=".Length, arg.Length - "-timeout=".Length)).FirstOrDefault();
            // Missing, empty or non-numeric values fall back to 30 minutes.
            if (string.IsNullOrWhiteSpace(timeoutText) || !int.TryParse(timeoutText, out int timeoutMinutes))
            {
                timeoutMinutes = 30;
            }

            // Only an upper cap is applied. For example, 1000 becomes 720.
            timeoutMinutes = Math.Min(timeoutMinutes, 720);
            return new TimeSpan(0, 0, timeoutMinutes, 0);
        }

        /// <summary>
        /// Determines if a wait for user interaction should occur.
        /// </summary>
        /// <param name="args">Command line arguments.</param>
        /// <returns>True to wait, otherwise false.</returns>
        private static bool WaitForUser(IEnumerable<string> args)
        {
            // Unlike the other options, this needs an exact match apart from case.
            return !args.Any(arg => arg.Equals("-nowait", StringComparison.CurrentCultureIgnoreCase));
        }
    }
}
