/*
 * Groups prescription ids into disjoint chains built from head and history link pairs, keeping a
 * head id and a tail id for each chain. AddLinkPair starts, extends or merges chains so every id
 * sits in at most one chain, which lets each lookup simply take the first chain holding the id.
 * Lookups return a chain's head, tail, full id set, or its ids other than the tail, and null for
 * an unknown id.
 */
using System.Collections.Generic;
using System.Linq;

namespace FM.Core.Utilities
{
    /// <summary>
    /// Groups prescription ids into chains of linked pairs, each chain keeping a head id and a tail
    /// id.
    /// </summary>
    public class ReseptIdChains
    {
        internal class HeadAndChain
        {
            /// <summary>
            /// A pair with equal ids gives a one-element chain whose head and tail are the same id.
            /// </summary>
            public HeadAndChain(string headId, string historyId)
            {
                Chain = new HashSet<string> {headId, historyId};
                HeadId = headId;
                TailId = historyId;
            }

            public string HeadId { get; private set; }
            public string TailId { get; private set; }
            public HashSet<string> Chain { get; }
            public bool IsEmpty => Chain.Count == 0;

            public bool HasMember(string newReseptId)
            {
                return Chain.Contains(newReseptId);
            }

            /// <summary>
            /// Sets HeadId only when headId is new to the chain; otherwise historyId becomes TailId
            /// if that one is new.
            /// </summary>
            public void Add(string headId, string historyId)
            {
                // AddLinkPair calls this only when exactly one of the two ids is already present,
                // so exactly one id is added.
                if (Chain.Add(headId))
                    HeadId = headId;
                else if (Chain.Add(historyId))
                    TailId = historyId;
            }

            public void Add(HeadAndChain other)
            {
                // Merges another chain; the caller removes that chain from the list.
                Chain.UnionWith(other.Chain);
                // The merged chain keeps its own head and takes the other chain's tail, since the
                // other chain was found through the history id.
                TailId = other.TailId;
            }
        }

        private readonly List<HeadAndChain> chains;

        public ReseptIdChains()
        {
            chains = new List<HeadAndChain>();
        }

        public bool IsEmpty => (chains.Count == 0 || chains.All(c => c.IsEmpty));

        public string GetHeadOfChainByNewReseptId(string newReseptId)
        {
            return chains.FirstOrDefault(c => c.HasMember(newReseptId))?.HeadId;
        }

        public string GetTailOfChainByNewReseptId(string newReseptId)
        {
            return chains.FirstOrDefault(c => c.HasMember(newReseptId))?.TailId;
        }

        /// <summary>
        /// Pairs (B,C), then (A,B), then (C,D) give one chain {A,B,C,D}: (B,C) starts it with head
        /// B and tail C, (A,B) makes A the head, and (C,D) makes D the tail.
        /// </summary>
        public void AddLinkPair(string headId, string historyId)
        {
            // A pair already contained in one chain is ignored.
            var chain = chains.FirstOrDefault(c => c.HasMember(headId) && c.HasMember(historyId));
            if (chain == null)
            {
                var headChain = chains.FirstOrDefault(c => c.HasMember(headId));
                var historyChain = chains.FirstOrDefault(c => c.HasMember(historyId));
                // The two ids sit in different chains, so the history chain is merged into the
                // head chain and removed to keep each id in one chain.
                if (headChain != null && historyChain != null)
                {
                    headChain.Add(historyChain);
                    chains.Remove(historyChain);
                }
                else if (headChain != null)
                    headChain.Add(headId, historyId);
                else if (historyChain != null)
                    historyChain.Add(headId, historyId);
                else
                    chains.Add(new HeadAndChain(headId, historyId));
            }
        }

        /// <summary>
        /// Returns the stored set itself, so a caller that changes it changes the chain; null for a
        /// blank or unknown id.
        /// </summary>
        public HashSet<string> GetChainForRfId(string rfId)
        {
            HashSet<string> chain = null;

            if (!string.IsNullOrWhiteSpace(rfId))
            {
                var headAndChain = chains.FirstOrDefault(c => c.HasMember(rfId));
                if (headAndChain != null)
                    chain = headAndChain.Chain;
            }

            return chain;
        }

        public HashSet<string> GetNewReseptsForChain(string rfId)
        {
            HashSet<string> chain = null;

            if (!string.IsNullOrWhiteSpace(rfId))
            {
                var headAndChain = chains.FirstOrDefault(c => c.HasMember(rfId));
                if (headAndChain != null)
                {

                    var rfResc = headAndChain.TailId;
                    var idChain = new HashSet<string>(headAndChain.Chain);
                    // The tail is removed from a copy, so the stored chain keeps all its ids.
                    idChain.Remove(rfResc);
                    // Null rather than empty when the tail was the only id, as in a chain built
                    // from a pair of equal ids.
                    if (idChain.Count > 0)
                        chain = idChain;
                }
            }

            return chain;
        }
    }
}
