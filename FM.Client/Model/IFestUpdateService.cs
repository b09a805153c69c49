/*
 * Starts full or incremental Fest updates and reports on them. StartUpdate returns nothing, so
 * progress comes from GetCurrentUpdateProgress as a string and a flag. Config is loaded and saved
 * through callbacks.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;

namespace FM.Client.Model
{
    public interface IFestUpdateService
    {
        void GetLatestUpdatesInfo(Action<IResult<Tuple<FestUpdateLogItem, FestUpdateLogItem, bool>>> callback);

        void StartUpdate(bool incrementalUpdate);

        void GetCurrentUpdateProgress(Action<IResult<Tuple<string, bool>>> callback);

        void LoadConfig(Action<IResult<FestUpdateConfigurationData>> callback);

        void SaveConfig(FestUpdateConfigurationData configurationData, Action<IResult<FestUpdateConfigurationData>> callback);
    }
}
