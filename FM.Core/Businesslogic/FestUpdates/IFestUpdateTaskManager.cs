/*
 * FEST update task manager contract reporting running state, latest update logs and the last
 * successful update time.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.FestUpdates
{
    public interface IFestUpdateTaskManager : IBackgroundTaskManager<FestUpdateTaskParameter>
    {
        Tuple<FestUpdateLogItem, FestUpdateLogItem, bool> GetLatestUpdatesInfo();

        bool IsRunning();

        DateTime? LatestSuccesfulUpdateTime();
    }
}
