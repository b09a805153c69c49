using System;

namespace Sybevel
{
    /// <summary>
    /// Which fields of a merged pair agree; written as its number in the matchType element.
    /// </summary>
    [Flags]
    internal enum MatchType
    {
        NoMatch = 0,
        NameMatch = 1,
        DosageValueMatch = 2,
        DosageUnitMatch = 4,
        FrequencyMatch = 8
    }
}
