/*
 * Client wrapper for the WCF organization update service. It reads update history, starts an
 * update, polls progress, and loads or saves the update configuration, each through one server
 * call run by a ModelServiceBase helper. Every method is void, so results reach the caller only
 * through callbacks.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;

namespace FM.Client.Model
{
    public class OrganizationUpdateService : ModelServiceBase, IOrganizationUpdateService
    {
        private readonly IWcfOrganizationUpdateService service;

        public OrganizationUpdateService(IWcfOrganizationUpdateService service)
        {
            this.service = service;
        }

        /// <summary>
        /// The caller's id goes to the server's institution-specific call, and the two log items in
        /// the tuple are passed through unchanged.
        /// </summary>
        public void GetLatestUpdatesInfo(Guid id, Action<IResult<Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem>>> callback)
        {
            ExecuteAsync(() => service.GetLatestUpdatesInfoSpecificInstitution(id), callback);
        }

        /// <summary>
        /// Passes null where the other methods pass a callback, so this call hands the caller
        /// neither a result nor an error. State afterwards is read through
        /// GetCurrentUpdateProgress.
        /// </summary>
        public void StartUpdate(string reshId)
        {
            ExecuteAsyncAction(() => service.StartUpdate(reshId), null);
        }

        public void GetCurrentUpdateProgress(Action<IResult<Tuple<string, bool>>> callback)
        {
            ExecuteAsync(() => service.GetCurrentUpdateProgress(), callback);
        }

        /// <summary>
        /// The callback gets whatever configuration object the server call returns, not necessarily
        /// the instance passed in.
        /// </summary>
        public void SaveConfig(OrganizationUpdateConfigurationData configurationData, Action<IResult<OrganizationUpdateConfigurationData>> callback)
        {
            ExecuteAsync(() => service.SaveConfig(configurationData), callback);
        }

        public void LoadConfig(Action<IResult<OrganizationUpdateConfigurationData>> callback)
        {
            ExecuteAsync(() => service.LoadConfig(), callback);
        }
    }
}
