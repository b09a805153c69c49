using System;
using System.Collections.Generic;
using VALMEBEX.Core.Repositories;
using VALMEBEX.Database;
using VALMEBEX.WebReports.Framework;

namespace VALMEBEX.WebReports.FmDataAccess
{
    public interface IWardsCollectionRepository
    {
        void UpdateWardsCollection(string connectionString, bool forceUpdateFromStart = false, bool removeOldWards = false);
        void UpdateLastUpdateDate(DateTime today);
        IEnumerable<Tuple<Guid, string>> GetWardsForInstitution(string herId);
        void ForceUpdateWardsCollection(string connectionString);
    }
}
