/*
 * Reports whether the system is still in staging by re-reading the server configuration's "Status"
 * entry on each read, for as long as it matches the staging value. Once it stops matching, the
 * flag latches false and the repository is no longer consulted.
 */
using System.Collections.Generic;
using System.Threading;
using FM.Core.Repositories;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core
{
    public class SystemInStagingMode : ISystemInStagingMode
    {
        private readonly IServerConfigurationRepository serverConfigurationRepository;

        public bool Staging
        {
            get
            {
                // Only one thread can hold the upgradeable lock at a time, so concurrent reads of
                // this property run one after another.
                rwl.EnterUpgradeableReadLock();
                try
                {
                    // The configuration is re-checked only while staging; once false, this
                    // instance never returns true again.
                    if (staging)
                    {
                        rwl.EnterWriteLock();
                        try
                        {
                            var config = serverConfigurationRepository.GetConfig();
                            staging = (Get(config, "Status") == SystemState.Staging.V);
                        }
                        finally
                        {
                            rwl.ExitWriteLock();
                        }
                    }
                    return staging;
                }
                finally
                {
                    rwl.ExitUpgradeableReadLock();
                }
            }
        }

        /// <summary>
        /// Starts true so that the first read always consults the configuration.
        /// </summary>
        private bool staging = true;
        private readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

        public SystemInStagingMode(IServerConfigurationRepository serverConfigurationRepository)
        {
            this.serverConfigurationRepository = serverConfigurationRepository;
        }

        private static string Get(IDictionary<string, string> config, string key)
        {
            // A missing key leaves status null, and null is what gets returned.
            config.TryGetValue(key, out var status);
            return status;
        }
    }
}
