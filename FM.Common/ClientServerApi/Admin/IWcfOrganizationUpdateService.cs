/*
 * Exposes organization hierarchy updates as a WCF service. It reads the latest update log entries,
 * either as a pair for one institution chosen by Guid or as a list for all institutions. It starts
 * an update from a string id and reports that update's progress as text plus a flag. It also saves
 * and loads the update configuration, and SaveConfig hands a configuration object back.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;

namespace FM.Common.ClientServerApi.Admin
{
    [ServiceContract]
    public interface IWcfOrganizationUpdateService
    {
        [OperationContract]
        Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfoSpecificInstitution(Guid id);

        [OperationContract]
        List<InstitutionUpdateInfo> GetLatestUpdatesInfo();

        [OperationContract]
        void StartUpdate(string reshId);

        [OperationContract]
        Tuple<string, bool> GetCurrentUpdateProgress();

        [OperationContract]
        OrganizationUpdateConfigurationData SaveConfig(OrganizationUpdateConfigurationData configurationData);

        [OperationContract]
        OrganizationUpdateConfigurationData LoadConfig();

    }
}
