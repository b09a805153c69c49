using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Virkestoff = FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff;

namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// The key of a set of active substances that the medication search index stores per medication
    /// (MedicationSearchData.VirkestoffsHash, 32 characters): medications with the same substances, in any order,
    /// share it, so a search constrained by a substance list looks the key up instead of comparing lists.
    /// </summary>
    public static class VirkestoffHasher
    {
        /// <summary>
        /// The substances' ids, without repeats and in ordinal order, joined by ';' and hashed with MD5 (upper-case hex).
        /// </summary>
        public static string PrepareAndHash(IEnumerable<Virkestoff> virkestoffs)
        {
            return Hash((virkestoffs ?? Enumerable.Empty<Virkestoff>()).Where(v => v != null).Select(v => v.Id));
        }

        /// <summary>
        /// As PrepareAndHash, from the substances' ids.
        /// </summary>
        public static string Hash(IEnumerable<string> virkestoffIds)
        {
            var prepared = string.Join(";", virkestoffIds.Where(id => !string.IsNullOrWhiteSpace(id))
                .Select(id => id.Trim()).Distinct(StringComparer.Ordinal).OrderBy(id => id, StringComparer.Ordinal));
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(prepared)).Select(b => b.ToString("X2")));
            }
        }
    }
}
