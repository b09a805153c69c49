/*
 * Defines equality for interaction tuples by the interaction id plus the two substance
 * identifications.
 */
using System;
using System.Collections.Generic;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class InteractionItemComparer :
        IEqualityComparer<Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
            List<InteractionReferenceEntity>>>
    {
        /// <summary>
        /// The reference list in Item4 is ignored, so two tuples that differ only in their
        /// references count as the same item.
        /// </summary>
        public bool
            Equals(Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
                    List<InteractionReferenceEntity>> x,
                Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
                    List<InteractionReferenceEntity>> y) =>
            x.Item1.FestInteractionId == y.Item1.FestInteractionId &&
            x.Item2.SubstanceIdentification == y.Item2.SubstanceIdentification &&
            x.Item3.SubstanceIdentification == y.Item3.SubstanceIdentification;

        /// <summary>
        /// The hash leaves out the interaction id but uses both substance ids in order. Items equal
        /// under Equals therefore always hash alike, and swapping the two substances changes both
        /// the hash and the equality result.
        /// </summary>
        public int GetHashCode(
            Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
                List<InteractionReferenceEntity>> obj) => $"{obj.Item2.SubstanceIdentification}{obj.Item3.SubstanceIdentification}".GetHashCode();
    }
}
