/*
 * Bundles the entities that together describe one interaction: the interaction row, the substance
 * entries for its two sides, and its references.
 */
using System.Collections.Generic;

using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class InteractionEntitiesInfo
    {
        /// <summary>
        /// Stores the given objects as passed, with no null checks; the getter-only properties stay
        /// fixed, though the References list itself can still be changed.
        /// </summary>
        public InteractionEntitiesInfo(InteractionEntity interaction, InteractionSubstanceEntity groupA, InteractionSubstanceEntity groupB, List<InteractionReferenceEntity> references)
        {
            Interaction = interaction;
            GroupA = groupA;
            GroupB = groupB;
            References = references;
        }

        public InteractionEntity Interaction { get; }

        public InteractionSubstanceEntity GroupA { get; }

        public InteractionSubstanceEntity GroupB { get; }

        public List<InteractionReferenceEntity> References { get; }
    }
}
