/*
 * Converts M251 or M252 role lists into M25 roles by casting each element explicitly, keeping the
 * input order.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.M25.V2013_10_08;

namespace FM.Core.Businesslogic.ReseptFormidler
{
  public class M25Converter : IM25Converter
  {
    /// <summary>
    /// Null or empty input yields an empty list, never null, so callers can iterate without checks.
    /// </summary>
    public IList<FM.Common.DataModel.M25.V2013_10_08.Rolle> ConvertRolle(IEnumerable<FM.Common.DataModel.M251.V2013_10_08.Rolle> m251Rolle)
    {
      var result = new List<FM.Common.DataModel.M25.V2013_10_08.Rolle>();
      if (m251Rolle != null && m251Rolle.Any())
      { 
        m251Rolle.ToList().ForEach(x => result.Add((FM.Common.DataModel.M25.V2013_10_08.Rolle)x));
      }
      return result;
    }
    /// <summary>
    /// Same as the M251 overload, for M252 roles.
    /// </summary>
    public IList<FM.Common.DataModel.M25.V2013_10_08.Rolle> ConvertRolle(IEnumerable<FM.Common.DataModel.M252.V2013_10_08.Rolle> m252Rolle)
    {
      var result = new List<FM.Common.DataModel.M25.V2013_10_08.Rolle>();
      if (m252Rolle != null && m252Rolle.Any())
      { 
        m252Rolle.ToList().ForEach(x => result.Add((FM.Common.DataModel.M25.V2013_10_08.Rolle)x));
      }
      return result;
    } 
  }
}
