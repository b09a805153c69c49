using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Updates of a local CAVE warning from the external warning it is matched with in samstemming.
    /// </summary>
    internal static class CaveInfoExtensions
    {
        /// <summary>
        /// Takes over the matched external warning's disproval (flag and comment) into the local warning.
        /// </summary>
        public static void UpdateWithMatched(this CaveInfo local, CaveInfo matched)
        {
            local.Disproved = matched.Disproved;
            local.DisprovedComment = matched.DisprovedComment;
        }
    }
}
