/*
 * Supplies database transaction scopes whose timeout is the machine-wide maximum, and recognises
 * SQL client transaction timeouts so they can be explained to the operator. The static constructor
 * reads the machineSettings section from the machine configuration once. The timeout property, the
 * scope factory and the message builder all share that cached section, and fall back to a fixed 10
 * minutes when it is absent.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Transactions;
using System.Transactions.Configuration;

namespace FM.Core
{
    public static class Transactions
    {
        /// <summary>
        /// Null when the machine configuration has no system.transactions group or no
        /// machineSettings section in it. It is read only once, so later changes to the file are
        /// seen only after a process restart.
        /// </summary>
        private static readonly MachineSettingsSection ConfigSection;

        static Transactions()
        {
            var transactionSection =
                ConfigurationManager.OpenMachineConfiguration().GetSectionGroup("system.transactions");
            ConfigSection = transactionSection?.Sections["machineSettings"] as MachineSettingsSection;
        }

        /// <summary>
        /// Retrieves the transaction timeout configured for the current machine. If
        /// no configuration was found, the MachineSettings.MAX_TIMEOUT is returned.
        ///</summary>
        public static TimeSpan MaximumTransactionTimeout
        {
            get
            {
                if (ConfigSection != null) return ConfigSection.MaxTimeout;
                return TimeSpan.FromMinutes(10); // See <a href="http://msdn.microsoft.com/en-us/library/system.transactions.machinesettingssection.maxtimeout.aspx">http://msdn.microsoft.com/en-us/library/system.transactions.machinesettingssection.maxtimeout.aspx</a>
            }
        }

        /// <summary>
        /// Returns a TransactionScope configured with the maximum transaction timeout configured
        /// for the machine. If no configuration was found, the MachineSettings.MAX_TIMEOUT is
        /// used.
        ///</summary>
        public static TransactionScope NewTransactionScopeWithMaximumTimeout()
        {
            // Required joins an ambient transaction if there is one and otherwise starts a new
            // one; reads use ReadCommitted isolation.
            return new TransactionScope(TransactionScopeOption.Required, new TransactionOptions
            {
                IsolationLevel = IsolationLevel.ReadCommitted,
                Timeout = MaximumTransactionTimeout
            });
        }

        /// <summary>
        /// Recognises a timeout only by the method and the type that threw an
        /// InvalidOperationException, compared by name; every other exception gives false.
        /// </summary>
        public static bool IsTransactionTimeout(this Exception e)
        {
            var exception = e as InvalidOperationException;
            return exception != null && exception.TargetSite.Name == "CheckEnlistedTransactionBinding" &&
                   exception.TargetSite.DeclaringType.FullName ==
                   "System.Data.SqlClient.SqlInternalConnectionTds";
        }

        /// <summary>
        /// The exception itself is not used: the text depends only on the cached configuration. For
        /// example, with no section it says "adding" and reports 00:10:00, then suggests
        /// maxTimeout="00:40:00", which is the current value plus 30 minutes in the "c" format.
        /// </summary>
        public static string GetTransactionTimeoutMessage(this Exception e)
        {
            var machineConfigPath = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "Config", "machine.config");
            return
                "Database transaction timed out because the maximum allowed transaction time was exceeded.\n\n" +
                "The current maximum transaction timeout is " + MaximumTransactionTimeout.ToString("c") + ".\n\n" +
                "Consider increasing the timeout by " + (ConfigSection == null ? "adding" : "updating") +
                " the following configuration in\n" +
                machineConfigPath + " and restarting the application server.\n\n" +
                "  <system.transactions>\n" +
                "    <machineSettings maxTimeout=\"" +
                (MaximumTransactionTimeout + TimeSpan.FromMinutes(30)).ToString("c") +
                "\" />\n" +
                "  </system.transactions>\n";
        }
    }
}
