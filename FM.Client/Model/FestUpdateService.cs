/*
 * Forwards update log, update progress and configuration requests to the server-side
 * IWcfFestUpdateService and hands each result to the caller's callback; StartUpdate alone runs
 * without one.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using IWcfFestUpdateService = FM.Common.ClientServerApi.IWcfFestUpdateService;

namespace FM.Client.Model
{
    public class FestUpdateService : ModelServiceBase, IFestUpdateService
    {
        private readonly IWcfFestUpdateService service;

        /// <summary>
        /// Initializes a new instance of the <see cref="FestUpdateService"/> class.
        /// </summary>
        public FestUpdateService(IWcfFestUpdateService service)
        {
            this.service = service;
        }

        public void GetLatestUpdatesInfo(Action<IResult<Tuple<FestUpdateLogItem, FestUpdateLogItem, bool>>> callback)
        {
            ExecuteAsync(() => service.GetLatestUpdatesInfo(), callback);
        }

        public void StartUpdate(bool incrementalUpdate)
        {
            // A null callback means the caller gets no result or error from starting the update;
            // progress is read separately through GetCurrentUpdateProgress.
            ExecuteAsyncAction(() => service.StartUpdate(incrementalUpdate), null);
        }

        public void GetCurrentUpdateProgress(Action<IResult<Tuple<string, bool>>> callback)
        {
            ExecuteAsync(() => service.GetCurrentUpdateProgress(), callback);
        }

        public void LoadConfig(Action<IResult<FestUpdateConfigurationData>> callback)
        {
            ExecuteAsync(service.LoadConfig, callback);
        }

        public void SaveConfig(FestUpdateConfigurationData configurationData, Action<IResult<FestUpdateConfigurationData>> callback)
        {
            ExecuteAsync(() => service.SaveConfig(configurationData), callback);
        }
    }
}
