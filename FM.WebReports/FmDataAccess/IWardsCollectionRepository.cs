/*
 * Ward lists per HER id, filled from each database; the update date decides rereads, and the
 * forced update rereads and replaces lists.
 */
using System;
using System.Collections.Generic;
using FM.Core.Repositories;
using FM.WebReports.Framework;

namespace FM.WebReports.FmDataAccess
{
    public interface IWardsCollectionRepository
    {
        void UpdateWardsCollection(string connectionString, bool forceUpdateFromStart = false, bool removeOldWards = false);
        void UpdateLastUpdateDate(DateTime today);
        IEnumerable<Tuple<Guid, string>> GetWardsForInstitution(string herId);
        void ForceUpdateWardsCollection(string connectionString);
    }
}
