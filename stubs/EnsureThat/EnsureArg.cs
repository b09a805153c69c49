// Stand-in for an outside library (EnsureThat), which no package registry serves here.
// Written from its callers in this program: only the members they call, doing the checks their names say.
using System;
using System.Collections.Generic;

namespace EnsureThat
{
    /// <summary>Argument guards: each returns the value when it passes and throws when it does not.</summary>
    public static class EnsureArg
    {
        /// <summary>Throws <see cref="ArgumentNullException"/> when <paramref name="value"/> is null.</summary>
        public static T IsNotNull<T>(T value, string paramName = null) where T : class
        {
            if (value == null)
                throw new ArgumentNullException(paramName ?? "value", "Value can not be null.");
            return value;
        }

        /// <summary>Throws <see cref="ArgumentNullException"/> when the collection is null,
        /// <see cref="ArgumentException"/> when it holds no items.</summary>
        public static T HasItems<T>(T value, string paramName = null) where T : class, System.Collections.ICollection
        {
            IsNotNull(value, paramName);
            if (value.Count < 1)
                throw new ArgumentException("Empty collection is not allowed.", paramName ?? "value");
            return value;
        }
    }
}
