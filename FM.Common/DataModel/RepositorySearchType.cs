using System;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Each search type has its own bit, so a HasFlag check for one is not true for another.
    /// </summary>
    [Flags]
    public enum RepositorySearchType
    {
        SearchByName = 0x1,
        SearchByHprId = 0x2,
        SearchByHerId = 0x4,
        Doctor,
        HelseId
    }
}
