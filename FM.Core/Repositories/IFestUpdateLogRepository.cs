/*
 * Keeps FEST update logs. CreateNewLog returns a Guid of the kind GetUpdateLog takes, and
 * UpdateLog saves a FestUpdateLogItem; other calls report the latest updates, the one in progress
 * and whether a full update exists.
 */
using System;
using FM.Common.ClientServerApi;

namespace FM.Core.Repositories
{
    public interface IFestUpdateLogRepository
    {
        Guid CreateNewLog(Guid userId, DateTime? festUpdateTime, string progressText, bool isIncrementalUpdate, bool isAutomaticUpdate);

        void UpdateLog(FestUpdateLogItem log);

        FestUpdateLogItem GetUpdateLog(Guid logId);

        Tuple<FestUpdateLogItem, FestUpdateLogItem> GetLatestUpdatesInfo();

        FestUpdateLogItem GetLatestSuccessfulUpdateLog();

        string GetInfoForUpdateInProgress();

        bool HasFullUpdateBeenMade();
    }
}
