/*
 * Generates a thousand ids and checks that they are distinct and that each one sorts after the one
 * before it under SqlGuid comparison, which is the order SQL Server uses for uniqueidentifier
 * values.
 */
using System.Data.SqlTypes;
using System.Linq;
using FM.Common.Utilities;
using Xunit;

namespace FM.Tests.Common
{
    public class SequentialGuidTests
    {
        [Fact]
        public void New_ids_are_unique_and_in_SQL_Server_order()
        {
            var ids = Enumerable.Range(0, 1000).Select(_ => SequentialGuid.NewGuid()).ToList();

            Assert.Equal(ids.Count, ids.Distinct().Count());
            for (var i = 1; i < ids.Count; i++)
            {
                Assert.True(new SqlGuid(ids[i - 1]).CompareTo(new SqlGuid(ids[i])) < 0);
            }
        }
    }
}
