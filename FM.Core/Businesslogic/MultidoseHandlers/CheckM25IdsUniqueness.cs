using System.Collections.Generic;
using System.Linq;
using M25_LegemidlerIBruk_1 = FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk;
using M25_LegemidlerIBruk_2 = FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk;
using M25_LegemidlerIBruk_3 = FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    /// <summary>
    /// An M25 message holds each LIB line (EnkeltoppforingLIB) once by its Id; the ids are compared exactly, as
    /// MergeM25 keys the lines by them. A message without lines has no duplicates.
    /// </summary>
    public class CheckM25IdsUniqueness : ICheckM25IdsUniqueness
    {
        public bool HasDuplicatedLibIds(M25_LegemidlerIBruk_1 m25)
        {
            return HasDuplicates(m25?.EnkeltoppforingLIB?.Select(line => line.Id));
        }

        public bool HasDuplicatedLibIds(M25_LegemidlerIBruk_2 m25)
        {
            return HasDuplicates(m25?.EnkeltoppforingLIB?.Select(line => line.Id));
        }

        public bool HasDuplicatedLibIds(M25_LegemidlerIBruk_3 m25)
        {
            return HasDuplicates(m25?.EnkeltoppforingLIB?.Select(line => line.Id));
        }

        private static bool HasDuplicates(IEnumerable<string> ids)
        {
            return ids != null && ids.GroupBy(id => id).Any(group => group.Count() > 1);
        }
    }
}
