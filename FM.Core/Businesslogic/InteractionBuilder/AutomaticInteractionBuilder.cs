/*
 * Checks a server configuration flag and, when it is set, rebuilds interaction data and clears the
 * flag within one transaction. IsRebuildNeeded only reads the flag. RebuildIfNeeded reads it, runs
 * the rebuild through IInteractionBuilder with a ConsoleLogger, and logs start, success or failure
 * traces. The configuration repository and the builder are resolved from the service locator on
 * every call rather than held as fields.
 */
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework;
using FM.Core.Framework.Logging;
using FM.Core.Repositories;
using System;
using System.Collections.Generic;
using System.Transactions;

namespace FM.Core.Businesslogic.InteractionBuilder
{
    /// <summary>
    /// This class is responsible for automatically triggering the rebuilding of interactions if needed.
    /// </summary>
    public class AutomaticInteractionBuilder : IAutomaticInteractionBuilder
    {
        private readonly IServiceLocator serviceLocator;
        private readonly ILog log;

        public AutomaticInteractionBuilder(IServiceLocator serviceLocator, ILog log)
        {
            this.serviceLocator = serviceLocator;
            this.log = log;
        }

        public bool IsRebuildNeeded
        {
            get
            {
                using (new RequestScope())
                using (Transactions.NewTransactionScopeWithMaximumTimeout())
                {
                    return IsRebuildingNeeded();
                }
            }
        }

        /// <summary>
        /// Returns true whenever no exception occurred, including when no rebuild was needed; it
        /// returns false only after a failure has been logged.
        /// </summary>
        public bool RebuildIfNeeded()
        {
            bool rebuilt = false;
            string interactionResults = string.Empty;
            bool result = false;

            try
            {
                using (new RequestScope())
                {
                    using (TransactionScope scope = Transactions.NewTransactionScopeWithMaximumTimeout())
                    {
                        if (IsRebuildingNeeded())
                        {
                            log.Trace(new InteractionRebuildStarted());
                            interactionResults = Rebuild();
                            ClearRebuildFlagFromConfiguration();
                            // Completing the scope after both the rebuild and the flag reset
                            // commits them together. If either step throws, the scope is left
                            // incomplete and enlisted work rolls back, so the flag stays set and a
                            // later call tries again.
                            scope.Complete();
                            rebuilt = true;
                        }
                    }
                }

                // Success is traced only after the scope has been disposed, so a failure while
                // committing on dispose goes to the catch instead.
                if (rebuilt)
                {
                    log.Trace(new InteractionRebuildSuccessful(interactionResults));
                }

                result = true;
            }
            catch (Exception ex)
            {
                // interactionResults holds the rebuild output only if Rebuild returned before the
                // failure; otherwise it contains just the error text that follows.
                interactionResults += "\n\n";

                if (Transactions.IsTransactionTimeout(ex))
                {
                    interactionResults += Transactions.GetTransactionTimeoutMessage(ex);
                }
                else
                {
                    interactionResults += "Failed for an unknow reason, details:\n" + ex;
                }

                log.Trace(new InteractionRebuildFailed(interactionResults));
            }

            return result;
        }

        private bool IsRebuildingNeeded()
        {
            IDictionary<string, string> config = serviceLocator.Get<IServerConfigurationRepository>().GetConfig();
            // A missing key and a blank value both mean no rebuild is needed; any non-blank value,
            // such as "true", triggers one.
            return config.ContainsKey("System.ForceInteractionDataRebuild") && !string.IsNullOrWhiteSpace(config["System.ForceInteractionDataRebuild"]);
        }

        private string Rebuild()
        {
            IInteractionBuilder interactionBuilder = serviceLocator.Get<IInteractionBuilder>();
            var consoleLogger = new ConsoleLogger();
            interactionBuilder.Rebuild(consoleLogger);
            return consoleLogger.ToString();
        }
        
        /// <summary>
        /// Saving the key with an empty string makes IsRebuildingNeeded return false once that
        /// value is read back.
        /// </summary>
        private void ClearRebuildFlagFromConfiguration()
        {
            serviceLocator.Get<IServerConfigurationRepository>().Save(new Dictionary<string, string>
            {
                { "System.ForceInteractionDataRebuild", string.Empty }
            });
        }
    }
}
