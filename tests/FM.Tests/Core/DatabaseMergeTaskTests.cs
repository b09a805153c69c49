/*
 * Tests a merge run by starting DatabaseMergeTask or DatabaseMergeCheckTask on a recorded
 * IDatabaseMergeRepository; the recorded call names show which checks and merge steps ran and in
 * what order. Repository makes every bool-returning repository method succeed except the ones
 * named. Merge writes a temporary patient mapping file, calls Start and then EndLog, and returns
 * the outcome, the call names and the log recorder. The tests cover a full merge, a failed check,
 * a failed merge step, the check-only task and a schema version mismatch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FM.Common.DataModel;
using FM.Core.Businesslogic.DatabaseMerge;
using FM.Core.Repositories;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// A database merge run (DatabaseMergeTask, DatabaseMergeCheckTask): under its own merge log it checks that the
    /// secondary database can be merged in, with the patient mapping file's pairs, then runs the merge steps; the
    /// temporary tables go whatever the outcome, and EndLog closes the log with it.
    /// </summary>
    public class DatabaseMergeTaskTests
    {
        private static readonly Guid MergeId = Guid.NewGuid();
        /// <summary>
        /// A single fixed pair, so Assert.Same can show that ConvertPatientMapping's result reaches
        /// CopyMappedPatients unchanged.
        /// </summary>
        private static readonly Dictionary<Guid, Guid> Converted = new Dictionary<Guid, Guid> { { Guid.NewGuid(), Guid.NewGuid() } };

        private static CallRecorder<IDatabaseMergeRepository> Repository(params string[] failing)
        {
            // The schema versions match, so the checks go ahead. The fest versions differ, and the
            // first test shows that this does not stop the merge.
            var repository = new CallRecorder<IDatabaseMergeRepository>()
                .Answer("IsDatabaseReadable", args => new SimpleResultInfo { Success = true, Info = "lesbar" })
                .Answer("GetSchemaVersions", args => Tuple.Create("42", "42"))
                .Answer("GetFestVersions", args => Tuple.Create("1", "2"))
                .Answer("ConvertPatientMapping", args => Converted);
            // Every repository method returning bool is treated as a check or merge step; the ones
            // named in failing answer false.
            foreach (var step in typeof(IDatabaseMergeRepository).GetMethods().Where(m => m.ReturnType == typeof(bool)))
            {
                // result is a fresh local in each iteration, so each step's lambda keeps its own
                // value.
                var result = !failing.Contains(step.Name);
                repository.Answer(step.Name, args => result);
            }

            return repository;
        }

        private static Tuple<bool, List<string>, CallRecorder<IDatabaseMergeLogRepository>> Merge(CallRecorder<IDatabaseMergeRepository> repository, bool checkOnly = false)
        {
            // StartNewLog returns MergeId, which EndLog must later receive.
            var log = new CallRecorder<IDatabaseMergeLogRepository>().Answer("StartNewLog", args => MergeId);
            var file = Path.GetTempFileName();
            // The first pair's secondary id is padded with spaces, and the second pair has no
            // primary id. The first test expects only S1→P1, so the padding is trimmed and the
            // incomplete pair is dropped.
            File.WriteAllText(file, "<Map><Patient SecondaryPatientXxxId=' S1 ' PrimaryPatientXxxId='P1'/><Patient SecondaryPatientXxxId='S2'/></Map>");
            try
            {
                var parameters = new DatabaseMergeTaskParameters { SecondaryDatabaseName = "FM_B", PatientMappingFilePath = file, ImportCave = true };
                // checkOnly selects the check task; both tasks are driven through the
                // DatabaseMergeTaskBase Start and EndLog.
                DatabaseMergeTaskBase task = checkOnly
                    ? (DatabaseMergeTaskBase)new DatabaseMergeCheckTask(repository.Instance, log.Instance)
                    : new DatabaseMergeTask(repository.Instance, log.Instance);
                var successful = task.Start(parameters);
                // EndLog runs whatever Start returned, because every test reads the arguments of
                // the EndLog call.
                task.EndLog();
                return Tuple.Create(successful, repository.Calls.Select(c => c.Item1).ToList(), log);
            }
            finally
            {
                // The temp file is deleted even if Start or EndLog throws.
                File.Delete(file);
            }
        }

        [Fact]
        public void AMergeRunsTheChecksWithTheMappingFilesPairsThenTheMergeStepsAndEndsItsLogWithSuccess()
        {
            var repository = Repository();
            var result = Merge(repository);

            Assert.True(result.Item1);
            Assert.Equal(new[]
            {
                "IsDatabaseReadable", "GetSchemaVersions", "GetFestVersions", "ConvertUserMapping", "ConvertPatientMapping",
                "CheckFnrDnrClashes", "CheckPatientMerging", "CheckReseptIdLinks", "CheckOrganizationHierarchy", "CheckCave",
                "CheckDocumentsViewTriggersDatabaseLinks", "CheckDraftPrescriptions",
                "MergeFest", "MergeFreeTextMedications", "MergePreparations", "MergePrescriptionTemplates", "MergeProtocols",
                "MergeMultidoseDoctors", "MergeMultidosePharmacies", "CopyCustomKortdoses", "CopyUniquePatients", "CopyMappedPatients",
                "RemoveTemporaryTables"
            }, result.Item2);
            // Item2 holds a call's arguments, so Item2[0] is the dictionary handed to
            // ConvertPatientMapping.
            var mapping = (IDictionary<string, string>)repository.Calls.Single(c => c.Item1 == "ConvertPatientMapping").Item2[0];
            Assert.Equal(new Dictionary<string, string> { { "S1", "P1" } }, mapping);
            // The run supplies no user pairs, so ConvertUserMapping receives an empty dictionary.
            Assert.Empty((IDictionary<string, string>)repository.Calls.Single(c => c.Item1 == "ConvertUserMapping").Item2[0]);
            // Item2[2], the third argument of CopyMappedPatients, must be the very dictionary
            // ConvertPatientMapping returned.
            Assert.Same(Converted, repository.Calls.Single(c => c.Item1 == "CopyMappedPatients").Item2[2]);
            // EndLog receives the merge id and the overall success.
            Assert.Equal(new object[] { MergeId, true }, result.Item3.Calls.Single(c => c.Item1 == "EndLog").Item2);
        }

        [Fact]
        public void AFailedCheckStillRunsTheOtherChecksButNoMergeStepAndTheLogEndsWithFailure()
        {
            // Only CheckFnrDnrClashes fails; the checks after it must still run.
            var result = Merge(Repository("CheckFnrDnrClashes"));

            Assert.False(result.Item1);
            Assert.Contains("CheckDraftPrescriptions", result.Item2);
            Assert.DoesNotContain(result.Item2, call => call.StartsWith("Merge") || call.StartsWith("Copy"));
            // The temporary tables are removed last even after a failed check.
            Assert.Equal("RemoveTemporaryTables", result.Item2.Last());
            Assert.Equal(new object[] { MergeId, false }, result.Item3.Calls.Single(c => c.Item1 == "EndLog").Item2);
        }

        [Fact]
        public void AFailedMergeStepStopsTheMergeAndTheCheckAloneMergesNothing()
        {
            var failed = Merge(Repository("MergePreparations"));
            Assert.False(failed.Item1);
            // MergePrescriptionTemplates directly follows MergePreparations, so its absence shows
            // the merge stopped at the failing step.
            Assert.DoesNotContain("MergePrescriptionTemplates", failed.Item2);
            Assert.Equal("RemoveTemporaryTables", failed.Item2.Last());

            var check = Merge(Repository(), true);
            Assert.True(check.Item1);
            Assert.DoesNotContain(check.Item2, call => call.StartsWith("Merge") || call.StartsWith("Copy"));
        }

        [Fact]
        public void ASecondaryDatabaseOfAnotherSchemaVersionIsNotChecked()
        {
            // This answer replaces the matching-versions answer from Repository, giving primary 42
            // and secondary 41.
            var repository = Repository().Answer("GetSchemaVersions", args => Tuple.Create("42", "41"));
            var result = Merge(repository);

            Assert.False(result.Item1);
            Assert.DoesNotContain(result.Item2, call => call.StartsWith("Check") || call.StartsWith("Convert"));
            // The log call's second argument is the severity and its third the text, which must
            // carry both versions as "42 / 41".
            Assert.Contains(result.Item3.Calls, c => c.Item1 == "Log" && (MergeLogSeverity)c.Item2[1] == MergeLogSeverity.Error && ((string)c.Item2[2]).Contains("42 / 41"));
        }
    }
}
