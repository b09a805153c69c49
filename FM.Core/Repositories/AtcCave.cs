using System;

namespace FM.Core.Repositories
{
    public interface IAtcCave : ICave
    {
        string CaveText { get; }
        string AtcCode { get; }
        //found when a cave text and an atc code is associated with a cave in the fm, the cave association must be by group.
        Guid CaveGroupId { get; }
    }

    /// <summary>
    /// Immutable pair of cave text and ATC code, together with the group the cave association
    /// belongs to.
    /// </summary>
    public class AtcCave : IAtcCave
    {
        public AtcCave(string caveText, string atcCode, Guid caveGroupId)
        {
            CaveText = caveText;
            AtcCode = atcCode;
            CaveGroupId = caveGroupId;
        }

        public string CaveText { get; }
        public string AtcCode { get; }
        public Guid CaveGroupId { get; }
    }
}
