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
        /// A row passes when its id is non-empty and already in the export set; Add returning false
        /// means the id was already present.
        /// </summary>
        public override bool IsTestSuccessful(IDataReader reader)
        {
            var result = false;

            // Null ids are neither counted as failures nor added to Failed, but the caller still
            // counts the row as failed.
            if (!reader.IsDBNull(0))
            {
                var id = reader.GetGuid(0);
                // An id missing from the export gets added to the set by Add, so a repeated
                // missing id counts as a success on its second row.
                if (id != Guid.Empty && !testSet.Add(id))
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
