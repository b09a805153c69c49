using System;
using System.Collections.Generic;

namespace FM.LoadTester
{
    /// <summary>
    /// One shared random source for the use cases and test data, so that repeated runs spread over
    /// the test data.
    /// </summary>
    public static class RandomHelper
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// A number from min up to, but not including, max; max equal to min gives min.
        /// </summary>
        public static int GetInteger(int min, int max)
        {
            lock (Random)
            {
                return Random.Next(min, max);
            }
        }

        /// <summary>
        /// An empty list throws ArgumentOutOfRangeException, as it has nothing to pick.
        /// </summary>
        public static T GetRandomItemFromList<T>(this IList<T> list)
        {
            return list[GetInteger(0, list.Count)];
        }
    }
}
