/*
 * Checks the exported data against the database it came from and writes each verdict to the
 * console and to a log file beside the executable. Each coverage method gathers ids from an
 * exported object into a set and pairs that set with a SQL query in a SimpleGuidTestClass.
 * RunSimplePatientTest passes every returned row to that test and returns a SimpleTestResult. The
 * method then logs SUCCESS or FAILED and returns the number of failing rows. StarTests overwrites
 * the log, so it belongs before the other calls, and all later writes append to that file under
 * one static lock.
 */
using FM.FhirDataExporter.ExportLogic;
namespace FM.DataExporter.ExportTests 
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using ExportLogic;
    using FM.Common.Framework;
    using FM.DataExporter.Framework;
    using static dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport;
    
    public class ExportDuringExportTester : ITestExportDuringExport
    {
        private const string TestLogFilename = "TestLog.txt";

        /// <summary>
        /// Static, so appends from every tester instance in the process are serialized, not only
        /// those of one object.
        /// </summary>
        private static readonly object locker = new object();
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IClock clock;
        
        public ExportDuringExportTester(IDatabaseExportConfiguration databaseConfiguration, IClock clock)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.clock = clock;
        }

        /// <summary>
        /// Starts a new log: File.WriteAllText replaces any earlier content with one timestamped
        /// header line that has no trailing newline, which is why each later entry begins with a
        /// newline.
        /// </summary>
        public void StarTests()
        {
            var logString = $"{this.clock.Now}: New Export test started";
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + ExportDuringExportTester.TestLogFilename, logString); ;
        }

        /// <summary>
        /// Returns true when a server-side loop lasting longer than the configured timeout is cut
        /// off with a timeout error, or when no timeout is configured.
        /// </summary>
        public async Task<bool> TestCommandTimeout()
        {
            // Extra seconds the loop runs past the timeout; with CommandTimeout 30 the loop waits
            // 35 one-second steps, so a working timeout stops it near 30 s.
            int testOffset = 5;

            string lines = $"{Environment.NewLine}-----------------------------------------";
            string message = $"{lines}{Environment.NewLine}Command timeout test, which took about {testOffset} seconds longer than set timeout of: {this.databaseConfiguration.CommandTimeout} seconds.";
            bool ret = false;
            bool gotException = false;
            // A value of 0 or less is treated as never timing out, so there is nothing to test and
            // the else branch reports success.
            if (this.databaseConfiguration.CommandTimeout > 0)
            {
                using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
                {
                    await connection.OpenAsync();
                    using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(
                        $"DECLARE @i INT = 1; WHILE (@i <= {this.databaseConfiguration.CommandTimeout + testOffset}) BEGIN WAITFOR DELAY '00:00:01' SET  @i = @i + 1; END", connection,
                        this.databaseConfiguration.CommandTimeout))
                    {
                        try
                        {
                            await cmd.ExecuteNonQueryAsync();
                        }
                        catch (SqlException e)
                        {
                            gotException = true;
                            // ADO.NET reports a command timeout as SqlException number -2; any
                            // other SqlException is logged as a failed test and ret stays false.
                            if (e.Number == -2 && e.Message.Contains("Timeout"))
                            {
                                this.ReportSuccessfulTestMessage($"{message}{Environment.NewLine}A query taking longer than set timeout ({this.databaseConfiguration.CommandTimeout} seconds) timed out successfully{lines}");
                                ret = true;
                            }
                            else
                            {
                                this.ReportFailedTestsResult($"{message}{Environment.NewLine}Expected a timeout exception but got: {e}{lines}");
                            }
                        }
                        finally 
                        {
                            // Reached with both flags false only when the query finished without a
                            // SqlException, so the missing timeout is logged as a failure.
                            if (!ret && !gotException)
                            {
                                this.ReportFailedTestsResult($"{message}{Environment.NewLine}Expected a timeout exception but got none{lines}");
                            }
                        }
                    }
                }
            }
            else
            {
                this.ReportSuccessfulTestMessage($"{message}{Environment.NewLine}Timeout test unnecessary as it is currently set to never time out by using the value: {this.databaseConfiguration.CommandTimeout}{lines}");
                ret = true;
            }

            return ret;
        }

        private async Task<SimpleTestResult<T>> RunSimplePatientTest<T>(Guid patientId, SimpleTestBase<T> test,
            bool addPatientParameter = true)
        {
            // Counts failing rows, not distinct ids: an id absent from the export that is returned
            // by two rows adds 2.
            int numberOfFailedTests = 0;
            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                await connection.OpenAsync();
                using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(test.SqlCommandString,
                    connection,
                    this.databaseConfiguration.CommandTimeout))
                {
                    if (addPatientParameter)
                    {
                        cmd.Parameters.AddWithValue("@patientId", patientId);
                    }

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync().ConfigureAwait(false))
                        {
                            if (!test.IsTestSuccessful(reader))
                            {
                                numberOfFailedTests++;
                            }
                        }
                    }
                }
            }
            return new SimpleTestResult<T>(numberOfFailedTests, test);
        }


        /// <summary>
        /// Fails when a Cave row of the patient has an id not in caveItemIdSet, or when fewer rows
        /// matched than the set holds. Example: the set holds 3 ids and the query returns 2 rows,
        /// both in the set, so SuccessCount 2 &lt; 3 and coverage fails with ratio "2 / 3".
        /// </summary>
        public async Task<int> TestCaveItemIdCoverage(Guid patientId, HashSet<Guid> caveItemIdSet)
        {
            var result = await RunSimplePatientTest(patientId, new SimpleGuidTestClass("SELECT Id FROM Cave WHERE PatientId = @patientId", caveItemIdSet));

            if (result.NumberOfFailedTests > 0)
            {
                this.ReportFailedTestsResult($"CAVE id tests has at least {result.NumberOfFailedTests} missing from export for patient {patientId} and CAVE ids: {string.Join(Environment.NewLine, result.Failed)}");
            }
            else if (!result.HasFullCoverage)
            {
                // Only reached when no row failed, so the shortfall means the export holds ids the
                // query did not return.
                this.ReportFailedTestsResult($"Test coverage failure: Export has more CAVE ids than test query yields for patient {patientId} with ratio: {result.Coverage}");
            }
            else 
            {
                this.ReportSuccessfulTestMessage($"All expected CAVE items found in export data for patient {patientId}");
            }
            return result.NumberOfFailedTests;
        }

        /// <summary>
        /// Compares active prescription versions, using the public M1 document id when present and
        /// otherwise the M1 document id, with the document ids of export entries that have a
        /// non-empty PrescriptionId. A null DocumentId enters the set as Guid.Empty, which no row
        /// matches. Extra export ids are logged inside a success entry, not as a failure.
        /// </summary>
        public async Task<int> TestActiveM1DocumentCoverage(Guid patientId, TwoIdList<ExportPatientMessage> twoIdList)
        {
            var result = await RunSimplePatientTest(patientId, new SimpleGuidTestClass(
                "SELECT DISTINCT CASE WHEN v.PublicM1DocumentId IS NULL THEN v.M1DocumentId ELSE v.PublicM1DocumentId END Id " +
                "FROM PrescriptionVersions v WHERE v.PrescriptionId in " +
                "(SELECT p.Id FROM Prescriptions p WHERE p.TreatmentId IN " +
                "(SELECT t.Id FROM Treatments t WHERE t.PatientId = @patientId)) " +
                "AND v.IsActive = '1'", 
                new HashSet<Guid>(twoIdList.Where(ids => ids.PrescriptionId != Guid.Empty).Select(ids=>ids.DocumentId.GetValueOrDefault()))));

            if (result.NumberOfFailedTests > 0)
            {
                this.ReportFailedTestsResult($"M1 document id tests for active items has at least {result.NumberOfFailedTests} missing from export for patient {patientId} and resept id(s): {string.Join(Environment.NewLine, result.Failed)}");
            }
            else 
            {
                string msg = $"All active items found in export file";
                this.ReportSuccessfulTestMessage(!result.HasFullCoverage ? $"{msg}. Notification: Export has more M1 ids than test query yields for patient {patientId} which " +
                                                                           $"is expected for this case, ratio: {result.Coverage}" : $"{msg} for patient {patientId}.");
            }
            return result.NumberOfFailedTests;
        }

        /// <summary>
        /// Compares the patient's non-null M2 message ids with those in the export. A null Helfo
        /// object or an empty or null Soknad list leaves the set empty, so every returned row then
        /// fails. Extra export ids are not checked here.
        /// </summary>
        public async Task<int> TestM2IdCoverage(Guid patientId, HelfoSoknaderLocalType helfoApplicationItems)
        {
            var helfoSoknadSet = new HashSet<Guid>();

            if (helfoApplicationItems?.Soknad != null && helfoApplicationItems.Soknad.Count > 0)
            {
                // Entries with a null M2MeldingsId are skipped; Guid.Parse throws FormatException
                // on a value that is not a GUID, which ends the test with that exception.
                helfoSoknadSet = new HashSet<Guid>(helfoApplicationItems.Soknad.Where(s => s.M2MeldingsId != null)
                    .Select(s => Guid.Parse(s.M2MeldingsId)));
            }

            var result = await RunSimplePatientTest(patientId, new SimpleGuidTestClass(
                "SELECT M2MessageId FROM HelfoApplications WHERE PatientId = @patientId AND M2MessageId IS NOT NULL", helfoSoknadSet));

            if (result.NumberOfFailedTests > 0)
            {
                this.ReportFailedTestsResult($"HelfoApplication id test at least {result.NumberOfFailedTests} missing from export for patient {patientId} and M2 message id(s): {string.Join(Environment.NewLine, result.Failed)}");
            }
            else
            {
                this.ReportSuccessfulTestMessage($"All expected M2 ids found in export data for patient {patientId}");
            }
            return result.NumberOfFailedTests;
        }
        
        /// <summary>
        /// Builds one set from the LibId of every drug, FIB, NIB and vaccine treatment, and an id
        /// found in two lists is stored once. Guid.Parse throws on a malformed LibId.
        /// </summary>
        public async Task<int> TestTreatmentIdCoverage(Guid patientId, BehandlingerLocalType treatmentItems)
        {
            var treatmentSet = new HashSet<Guid>();
            foreach (var treatment in treatmentItems.Legemiddelbehandling)
            {
                treatmentSet.Add(Guid.Parse(treatment.LibId));
            }
            foreach (var treatment in treatmentItems.FIBBehandling)
            {
                treatmentSet.Add(Guid.Parse(treatment.LibId));
            }
            foreach (var treatment in treatmentItems.NIBBehandling)
            {
                treatmentSet.Add(Guid.Parse(treatment.LibId));
            }
            foreach (var treatment in treatmentItems.VaksineBehandling)
            {
                treatmentSet.Add(Guid.Parse(treatment.LibId));
            }

            // Uses the external id when present, else the internal id. The join keeps only
            // treatments with at least one prescription, and DISTINCT removes duplicates.
            var result = await RunSimplePatientTest(patientId, new SimpleGuidTestClass(
                "SELECT distinct CASE WHEN t.ExternalId IS NULL THEN t.ID ELSE t.ExternalId END Id FROM Treatments t " +
                "JOIN Prescriptions p ON t.Id = p.TreatmentId WHERE t.PatientId = @patientId", treatmentSet));

            if (result.NumberOfFailedTests > 0)
            {
                this.ReportFailedTestsResult($"Test failed: Treatment id test {result.NumberOfFailedTests} missing from export for patient {patientId} and treatment id(s): ('{string.Join($"'{Environment.NewLine},'", result.Failed)}')");
            }
            else if (!result.HasFullCoverage)
            {
                this.ReportFailedTestsResult($"Test coverage failure: Export has more treatment ids than test query yields for patient {patientId} with ratio: {result.Coverage}");
            }
            else 
            {
                this.ReportSuccessfulTestMessage("All expected treatment ids found in export data");
            }
            return result.NumberOfFailedTests;
        }

        private void ReportSuccessfulTestMessage(string message)
        {
            message = $"SUCCESS: {message}";
            this.ReportTestMessageVerbatim(message);
        }
        private void ReportFailedTestsResult(string message)
        {
            message = $"FAILED: {message}";
            this.ReportTestMessageVerbatim(message);
        }

        /// <summary>
        /// Each entry goes to the console and is appended to the log with a timestamp from the
        /// injected clock. Only the file write is inside the lock, so console lines from parallel
        /// tests may appear in a different order than in the file.
        /// </summary>
        private void ReportTestMessageVerbatim(string message)
        {
            Console.WriteLine(message);
            var logString = $"{Environment.NewLine}{this.clock.Now.ToLogTimeString()} :{message}";
            lock (locker)
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + ExportDuringExportTester.TestLogFilename, logString);
            }
        }
    }
}
