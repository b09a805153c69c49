/*
 * String-keyed form of the id check, for queries whose first column is text rather than a GUID.
 */
namespace FM.DataExporter.ExportTests
{
    using System.Collections.Generic;
    using System.Data;

    public class SimpleStringIdTestClass : SimpleIdTestClass<string>
    {
        public SimpleStringIdTestClass(string sqlCommandString, HashSet<string> testSet)
            : base(sqlCommandString, testSet)
        {
        }

        /// <summary>
        /// A NULL first column counts neither as a success nor as a failure, while an empty or
        /// whitespace id always fails. Matching uses the comparer of the caller's set.
        /// </summary>
        public override bool IsTestSuccessful(IDataReader reader)
        {
            var result = false;

            if (!reader.IsDBNull(0))
            {
                var id = reader.GetString(0);

                // An id missing from the export is recorded as failed on every row it appears in.
                if (!string.IsNullOrWhiteSpace(id) && testSet.Contains(id))
                {
                    result = true;
                    this.SuccessCount++;
                }
                else
                {
                    this.Failed.Add(id);
                }
            }

            return result;
        }
    }
}
