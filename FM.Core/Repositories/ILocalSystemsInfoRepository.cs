/*
 * Declares a bulk Update of SystemInfo entries that reports a bool, and a read of all stored
 * entries.
 */
using System.Collections.Generic;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Repositories
{
    public interface ILocalSystemsInfoRepository
    {
        bool Update(IList<SystemInfo> systemsInfos);
        List<SystemInfo> GetSystemInfos();
    }
}
