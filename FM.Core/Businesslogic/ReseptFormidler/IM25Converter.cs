/*
 * Converts Rolle lists from the M251 or M252 schema into the M25 Rolle type. Each is fully
 * qualified because all three types share the name Rolle.
 */
using System.Collections.Generic;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM25Converter
    {
        IList<FM.Common.DataModel.M25.V2013_10_08.Rolle> ConvertRolle(IEnumerable<FM.Common.DataModel.M251.V2013_10_08.Rolle> m251Rolle);
        IList<FM.Common.DataModel.M25.V2013_10_08.Rolle> ConvertRolle(IEnumerable<FM.Common.DataModel.M252.V2013_10_08.Rolle> m252Rolle);
    }
}
