namespace FM.Core.Repositories.Impl
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class FmDataContextBase
    {
        /// <summary>
        /// SQL Server takes at most 2100 parameters in one command; a chunk stays below that with room for
        /// the few other parameters of the same statement.
        /// </summary>
        public const int MaxValuesPerChunk = 2000;

        /// <summary>
        /// Splits the values into chunks of at most MaxValuesPerChunk, in their order, so that each IN list
        /// (or Contains) built from one chunk stays within SQL Server's parameter limit.
        /// </summary>
        public static IEnumerable<List<T>> Chop<T>(IEnumerable<T> values)
        {
            var chunk = new List<T>(MaxValuesPerChunk);
            foreach (var value in values)
            {
                chunk.Add(value);
                if (chunk.Count == MaxValuesPerChunk)
                {
                    yield return chunk;
                    chunk = new List<T>(MaxValuesPerChunk);
                }
            }
            if (chunk.Count > 0)
            {
                yield return chunk;
            }
        }

        /// <summary>
        /// The parameter list of an IN (...) for ExecuteCommand/ExecuteQuery: "{n},{n+1},..." and the matching
        /// parameter array. The leading parameters (the statement's other values, {0}..{n-1}) come first in the
        /// array, then the values.
        /// </summary>
        public static void GenerateInQueryPart<T>(IEnumerable<T> values, out string parameterList, out object[] parameters, params object[] leadingParameters)
        {
            var all = new List<object>(leadingParameters ?? new object[0]);
            var first = all.Count;
            all.AddRange(values.Cast<object>());
            parameterList = string.Join(",", Enumerable.Range(first, all.Count - first).Select(i => "{" + i + "}"));
            parameters = all.ToArray();
        }
    }
}
