namespace FM.DataExporter.ExportTests
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class SimpleGuidTestClass : SimpleIdTestClass<Guid>
    {
        public SimpleGuidTestClass(string sqlCommandString, HashSet<Guid> testSet)
            : base(sqlCommandString, testSet)
        {
        }

        /// <summary>
        /// A row passes when its id is non-empty and already in the export set; the set is only
        /// read, never changed.
        /// </summary>
        public override bool IsTestSuccessful(IDataReader reader)
        {
            var result = false;

            // Null ids are neither counted as failures nor added to Failed, but the caller still
            // counts the row as failed.
            if (!reader.IsDBNull(0))
            {
                var id = reader.GetGuid(0);
                // An id missing from the export is recorded as failed on every row it appears in.
                if (id != Guid.Empty && testSet.Contains(id))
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
