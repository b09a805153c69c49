/*
 * Holds one compared field: the draft and older values as display text, with blank values replaced
 * by a shared no-value text, plus a rank that DiffBase uses to order the pairs.
 */
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class RankedPairComparison
    {
        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public string Older { get; private set; }

        [DataMember]
        public string Draft { get; private set; }

        [DataMember]
        public int Rank { get; private set; }

        /// <summary>
        /// Should be true when we should display the content
        /// </summary>
        public bool NotEqual => Older != Draft;

        public bool Equal => Older == Draft;

        /// <summary>
        /// Blank or whitespace input on either side becomes the same no-value text, so blank
        /// against null counts as equal; a null name becomes an empty string.
        /// </summary>
        public RankedPairComparison(string name, string draft, string older, int rank)
        {
            Name = name ?? "";
            Draft = EmptyStringToNullOrString(draft);
            Older = EmptyStringToNullOrString(older);
            Rank = rank;
        }

        private static string EmptyStringToNullOrString(string str)
        {
            return string.IsNullOrWhiteSpace(str) ? I18NProperties.Instance.S01To05NoValue : str;
        }
    }
}
