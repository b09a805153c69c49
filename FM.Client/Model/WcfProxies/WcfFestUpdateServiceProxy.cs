/*
 * Client proxy for the update contract, created through the service locator. Each method hands the
 * inherited Execute a lambda that calls the matching operation, and returns its result as it is.
 * StartUpdate carries an incremental flag, and progress comes back as a string paired with a bool.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework;
using IWcfFestUpdateService = FM.Common.ClientServerApi.IWcfFestUpdateService;


namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// The interface named here is the FM.Common.ClientServerApi contract chosen by the using
    /// alias. Because an alias wins over namespace imports, the name cannot resolve to a same-named
    /// type from the Admin namespace.
    /// </summary>
    public class WcfFestUpdateServiceProxy : WcfServiceProxy<IWcfFestUpdateService>, IWcfFestUpdateService
    {
        public WcfFestUpdateServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public Tuple<FestUpdateLogItem, FestUpdateLogItem, bool> GetLatestUpdatesInfo()
        {
            return Execute(x => x.GetLatestUpdatesInfo());
        }

        public void StartUpdate(bool incrementalUpdate)
        {
            Execute(x => x.StartUpdate(incrementalUpdate));
        }

        public Tuple<string, bool> GetCurrentUpdateProgress()
        {
            return Execute(x => x.GetCurrentUpdateProgress());
        }

        public FestUpdateConfigurationData LoadConfig()
        {
            return Execute(x => x.LoadConfig());
        }

        /// <summary>
        /// Returns the configuration object that the service sends back, which may differ from the
        /// one passed in.
        /// </summary>
        public FestUpdateConfigurationData SaveConfig(FestUpdateConfigurationData configurationData)
        {
            return Execute(x => x.SaveConfig(configurationData));
        }
    }
}
