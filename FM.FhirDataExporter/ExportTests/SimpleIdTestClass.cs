/*
 * Checks the ids in a query's first column against an expected set, for Guid and string ids. The
 * caller calls IsTestSuccessful once per reader row, and each non-null value either raises
 * SuccessCount or is added to Failed. HasFullCoverage and CoverageReport then compare that count
 * with the set size. Duplicate rows count again, so full coverage does not prove that every id in
 * the set was seen.
 */
namespace FM.FhirDataExporter.ExportTests
{
    using System.Collections.Generic;

    public abstract class SimpleIdTestClass<T> : SimpleTestBase<T>
    {
        protected readonly HashSet<T> testSet;

        protected int SuccessCount;

        protected SimpleIdTestClass(string sqlCommandString, HashSet<T> testSet)
            : base(sqlCommandString)
        {
            this.testSet = testSet;
            this.Failed = new List<T>();
        }

        /// <summary>
        /// Example: set {A, B} with rows A, A gives SuccessCount 2, so the report reads "2 / 2" and
        /// coverage is full even though B never appeared. An empty set counts as full coverage
        /// before any row is read.
        /// </summary>
        public override bool HasFullCoverage => SuccessCount >= this.testSet.Count;

        public override string CoverageReport => $"{SuccessCount} / {this.testSet.Count}";

        public override List<T> Failed { get; }
    }

    public class SimpleGuidTestClass : SimpleIdTestClass<System.Guid>
    {
        public SimpleGuidTestClass(string sqlCommandString, HashSet<System.Guid> testSet)
            : base(sqlCommandString, testSet)
        { }

        public override bool IsTestSuccessful(System.Data.IDataReader reader)
        {
            var isSuccessfull = false;

            if (!reader.IsDBNull(0))
            {
                var id = reader.GetGuid(0);

                // An id missing from the set fails on every row it appears in. Guid.Empty fails,
                // and null rows count as neither success nor failure.
                if (id != System.Guid.Empty && this.testSet.Contains(id))
                {
                    isSuccessfull = true;

                    this.SuccessCount++;
                }
                else
                {
                    this.Failed.Add(id);
                }
            }

            return isSuccessfull;
        }
    }

    public class SimpleStringIdTestClass : SimpleIdTestClass<string>
    {
        public SimpleStringIdTestClass(string sqlCommandString, HashSet<string> testSet)
            : base(sqlCommandString, testSet)
        { }

        public override bool IsTestSuccessful(System.Data.IDataReader reader)
        {
            var isSuccessfull = false;

            if (!reader.IsDBNull(0))
            {
                var id = reader.GetString(0);

                // Null column values never reach this point. An empty or whitespace id is added to
                // Failed, the same as an id missing from the set. Matching uses the set's own
                // comparer, so whether case matters depends on how the caller built the set.
                if (string.IsNullOrWhiteSpace(id) == false && this.testSet.Contains(id))
                {
                    isSuccessfull = true;

                    this.SuccessCount++;
                }
                else
                {
                    this.Failed.Add(id);
                }
            }

            return isSuccessfull;
        }
    }
}
