using FM.Core.AppServer;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The database scripts the configuration wizard and the documents-database task run are
    /// SQL Server batches separated by GO lines; each batch is sent on its own.
    /// </summary>
    public class SqlScriptRunnerTests
    {
        [Fact]
        public void ScriptIsSplitIntoItsBatchesAtGoLines()
        {
            var script = "CREATE TABLE A (Id int)\r\nGO\r\n\r\n  go  \r\nINSERT INTO A VALUES (1)\nINSERT INTO A VALUES (2)\nGO -- done\nSELECT 'GO' AS Word\n";

            var batches = SqlScriptRunner.SplitIntoBatches(script);

            Assert.Equal(3, batches.Count);
            Assert.StartsWith("CREATE TABLE A", batches[0]);
            Assert.Contains("VALUES (2)", batches[1]);
            Assert.StartsWith("SELECT 'GO'", batches[2]);
        }
    }
}
