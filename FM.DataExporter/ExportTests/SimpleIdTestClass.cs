namespace FM.DataExporter.ExportTests
{
    using System.Collections.Generic;

    /// <summary>
    /// Checks query ids against a set of ids taken from the export. The set is shared with the
    /// caller and is only read.
    /// </summary>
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
        /// Full coverage means every exported id was matched by at least one query row.
        /// </summary>
        public override bool HasFullCoverage => this.SuccessCount >= this.testSet.Count;

        public override string CoverageReport => $"{this.SuccessCount} / {this.testSet.Count}";

        public override List<T> Failed { get; }
    }
}
