/*
 * Base for comparing two versions of a prescription side by side. Subclasses call AddPair once for
 * each compared field, and Pairs exposes only the pairs whose values differ, sorted by rank, for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class DiffBase
    {
        /// <summary>
        /// Keeps every added pair, equal or not; the filtering is done in Pairs on each read.
        /// </summary>
        [DataMember] 
        protected List<RankedPairComparison> allPairs;

        [IgnoreDataMember] 
        protected readonly I18NProperties I18N = I18NProperties.Instance;

        public DiffBase()
        {
            allPairs = new List<RankedPairComparison>();
        }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// This should be filled with something like "your prescription" or "xyz version
        /// </summary>
        [DataMember]
        public string DraftPrescriptionDescription { get; set; }

        [DataMember]
        public string OldPrescriptionDescription { get; set; }

        public List<RankedPairComparison> Pairs 
        {
            // A new filtered and sorted list is built on every access, and PairsNotEqual and
            // NoChanges each rebuild it too.
            get { return allPairs.Where(x => x.NotEqual).OrderBy(x => x.Rank).ToList(); }
        }

        protected void AddPair(string title, string local, string other, int rank)
        {
            allPairs.Add(new RankedPairComparison(title, local, other, rank));
        }

        protected void AddPair(string title, DateTime? local, DateTime? other, int rank)
        {
            // A missing date becomes an empty string, which RankedPairComparison turns into its
            // no-value text, so two missing dates compare as equal.
            AddPair(title, local.HasValue ? I18N.ShortDate(local.Value) : string.Empty, other.HasValue ? I18N.ShortDate(other.Value) : string.Empty, rank);
        }

        public bool PairsNotEqual => Pairs.Any();

        public bool NoChanges => !Pairs.Any();
    }
}
