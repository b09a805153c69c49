/*
 * Pairs a word with an integer weight; CompareTo orders pairs by weight in ascending order, so
 * sorting puts the lowest weight first.
 */
using System;

namespace Sybevel
{
    internal class WordWeightPair : IComparable
    {
        public int probabillity_weight;
        public String word;
        public WordWeightPair(int p, String w) { probabillity_weight = p; word = w; }

        /// <summary>
        /// Returns the weight difference. An object of any other type compares as equal, and a null
        /// argument throws because GetType is called on it.
        /// </summary>
        public int CompareTo(object cl)
        {
            if (typeof(WordWeightPair) == cl.GetType()) return probabillity_weight - ((WordWeightPair)cl).probabillity_weight;
            return 0;
        }
    }
}
