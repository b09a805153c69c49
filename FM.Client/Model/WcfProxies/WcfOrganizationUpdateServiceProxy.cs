/*
 * Proxy for organization hierarchy update operations: reading update history, starting an update,
 * polling its progress and loading or saving the update configuration. Each method passes its
 * arguments unchanged through a lambda to the inherited Execute against the update service
 * contract and returns Execute's result.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework;
using System.Collections.Generic;

namespace FM.Client.Model.WcfProxies
{
    public class WcfOrganizationUpdateServiceProxy : WcfServiceProxy<IWcfOrganizationUpdateService>, IWcfOrganizationUpdateService
    {
        //IMPORTANT: WCF operations may throw exceptions that must be handled in VM 
        public WcfOrganizationUpdateServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        { }
        public Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfoSpecificInstitution(Guid id)
        {
            return Execute(x => x.GetLatestUpdatesInfoSpecificInstitution(id));
        }

        public List<InstitutionUpdateInfo> GetLatestUpdatesInfo()
        {
            return Execute(x => x.GetLatestUpdatesInfo());
        }
        public void StartUpdate(string reshId)
        {
            // Only the start request goes out here. Progress is read by a separate call to
            // GetCurrentUpdateProgress, and this class returns its string and flag without
            // changing them.
            Execute(x => x.StartUpdate(reshId));
        }
        public Tuple<string, bool> GetCurrentUpdateProgress()
        {
            return Execute(x => x.GetCurrentUpdateProgress());
        }

        public OrganizationUpdateConfigurationData LoadConfig()
        {
            return Execute(x => x.LoadConfig());
        }
        public OrganizationUpdateConfigurationData SaveConfig(OrganizationUpdateConfigurationData configurationData)
        {
            return Execute(x => x.SaveConfig(configurationData));
        }
    }
}
