/*
 * Extends ICave with two read-only string identifiers, VirkestoffId and GroupId.
 */
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Repositories
{
    public interface IVirkestoffCave : ICave
    {
        string VirkestoffId { get; }
        string GroupId { get; }
    }
}
