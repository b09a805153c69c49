/*
 * Passes each WCF call straight to the one injected FEST update handler and returns its answer
 * unchanged, so starting, progress polling and schedule saving all work on whatever that handler
 * holds.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Core.Businesslogic.FestUpdates;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IFestUpdateHandler: the latest FEST updates, starting one, its progress and
    /// the update schedule.
    /// </summary>
    public class WcfFestUpdateService : FM.Common.ClientServerApi.IWcfFestUpdateService
    {
        private readonly IFestUpdateHandler festUpdateHandler;

        public WcfFestUpdateService(IFestUpdateHandler festUpdateHandler)
        {
            this.festUpdateHandler = festUpdateHandler;
        }

        public Tuple<FestUpdateLogItem, FestUpdateLogItem, bool> GetLatestUpdatesInfo()
        {
            return this.festUpdateHandler.GetLatestUpdatesInfo();
        }

        /// <summary>
        /// The flag is forwarded as is; only the handler decides between an incremental and a full
        /// update.
        /// </summary>
        public void StartUpdate(bool incrementalUpdate)
        {
            this.festUpdateHandler.StartUpdate(incrementalUpdate);
        }

        /// <summary>
        /// The text and flag of the pair come from the handler untouched; this class keeps no
        /// progress of its own.
        /// </summary>
        public Tuple<string, bool> GetCurrentUpdateProgress()
        {
            return this.festUpdateHandler.GetCurrentUpdateProgress();
        }

        public FestUpdateConfigurationData LoadConfig()
        {
            return this.festUpdateHandler.LoadConfigurationData();
        }

        public FestUpdateConfigurationData SaveConfig(FestUpdateConfigurationData configurationData)
        {
            // Returns the handler's result rather than the passed-in data.
            return this.festUpdateHandler.SaveConfig(configurationData);
        }
    }
}
