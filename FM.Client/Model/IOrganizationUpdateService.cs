/*
 * Declares starting an organization update by resh id, reading its progress, reading the two
 * latest update log items, and loading or saving the update configuration. Every call except
 * StartUpdate reports through a callback.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;

namespace FM.Client.Model
{
    public interface IOrganizationUpdateService
    {
        void GetLatestUpdatesInfo(Guid id, Action<IResult<Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem>>> callback);
        void StartUpdate(string reshId);
        /// <summary>
        /// Progress arrives as a tuple of a string and a bool.
        /// </summary>
        void GetCurrentUpdateProgress(Action<IResult<Tuple<string, bool>>> callback);
        void SaveConfig(OrganizationUpdateConfigurationData configurationData, Action<IResult<OrganizationUpdateConfigurationData>> callback);
        void LoadConfig(Action<IResult<OrganizationUpdateConfigurationData>> callback);
    }
}
