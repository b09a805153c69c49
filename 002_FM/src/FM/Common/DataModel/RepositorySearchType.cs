using System;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    /// <summary>
    /// SearchByHerId is 0x3, the same bits as SearchByName | SearchByHprId, so a HasFlag check for
    /// either is also true for it.
    /// </summary>
    [Flags]
    public enum RepositorySearchType
    {
        SearchByName = 0x1,
        SearchByHprId = 0x2,
        SearchByHerId = 0x3,
        Doctor,
        HelseId
    }
}
