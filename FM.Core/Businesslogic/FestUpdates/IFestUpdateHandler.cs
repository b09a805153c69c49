/*
 * Controls FEST updates by starting full or incremental runs, reading current progress and the
 * latest update log items, loading or saving schedule configuration, and turning off the full
 * update requirement.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Core.Framework.ScheduleManager;

namespace FM.Core.Businesslogic.FestUpdates
{
    public interface IFestUpdateHandler
    {
        Tuple<FestUpdateLogItem, FestUpdateLogItem, bool> GetLatestUpdatesInfo();
        void StartUpdate(bool incrementalUpdate);
        Tuple<string, bool> GetCurrentUpdateProgress();
        FestUpdateConfigurationData LoadConfigurationData();
        FixedTimeScheduleConfiguration LoadConfiguration();
        FestUpdateConfigurationData SaveConfig(FestUpdateConfigurationData configurationData);
        void DisableFullFestUpdateRequirement();
    }
}
