/*
 * Adapts an equality delegate and an optional hash delegate into an IEqualityComparer, so LINQ
 * calls and hashed collections can compare items by a lambda.
 */
using System;
using System.Collections.Generic;

namespace FM.Common.DataModel.Library
{
    public class LambdaComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> lambdaComparer;
        private readonly Func<T, int> lambdaHash;

        /// <summary>
        /// With this overload every object hashes to 0, so hashed lookups put all items in one
        /// bucket and decide equality by the comparer lambda alone.
        /// </summary>
        public LambdaComparer(Func<T, T, bool> lambdaComparer) : this(lambdaComparer, o => 0) { }

        public LambdaComparer(Func<T, T, bool> lambdaComparer, Func<T, int> lambdaHash)
        {
            if (lambdaComparer == null)
                throw new ArgumentNullException(nameof(lambdaComparer));
            if (lambdaHash == null)
                throw new ArgumentNullException(nameof(lambdaHash));

            this.lambdaComparer = lambdaComparer;
            this.lambdaHash = lambdaHash;
        }

        public bool Equals(T x, T y)
        {
            return lambdaComparer(x, y);
        }

        public int GetHashCode(T obj)
        {
            return lambdaHash(obj);
        }
    }
}
