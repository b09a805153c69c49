// Stand-in for an outside library (EnsureThat), which no package registry serves here.
// Written from its callers in this program: only the members they call, doing the checks their names say.
using System;

namespace EnsureThat
{
    /// <summary>Entry point of the typed guards: <c>Ensure.String.IsNotEmptyOrWhiteSpace(value, name)</c>.</summary>
    public static class Ensure
    {
        public static StringArg String { get; } = new StringArg();
    }

    /// <summary>Guards for string arguments.</summary>
    public sealed class StringArg
    {
        /// <summary>Throws <see cref="ArgumentNullException"/> for null, <see cref="ArgumentException"/> for
        /// an empty or whitespace-only string; returns the value otherwise.</summary>
        public string IsNotEmptyOrWhiteSpace(string value, string paramName = null)
        {
            if (value == null)
                throw new ArgumentNullException(paramName ?? "value", "Value can not be null.");
            if (value.Trim().Length == 0)
                throw new ArgumentException("String can not be empty or whitespace.", paramName ?? "value");
            return value;
        }
    }
}
