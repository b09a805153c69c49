/*
 * Holds a medication name, the ids behind it and an interaction count for display; the name-only
 * constructor supplies an empty id list.
 */
using System.Collections.Generic;

namespace FM.Client.ViewModel.HelperClasses.S64
{
    public class MedicationListItem
    {
        private readonly int interactionCount;
        public IEnumerable<System.Guid> Ids { get; private set; }

        public string Name { get; private set; }
        /// <summary>
        /// A count of 3 shows as "(3)", zero as "(0)", and any negative count as an empty string.
        /// </summary>
        public string InteractionCount { get { return this.interactionCount >= 0 ? string.Format("({0})", this.interactionCount) : string.Empty; } }

        public MedicationListItem(string name, int interactionCount)
            : this(new List<System.Guid>(), name, interactionCount)
        {
        }

        public MedicationListItem(IEnumerable<System.Guid> ids, string name, int interactionCount)
        {
            this.Ids = ids;
            this.Name = name;
            this.interactionCount = interactionCount;
        }
    }
}
