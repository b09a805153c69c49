/*
 * Registers three recording use cases by name in ObjectFactory, writes an input file of
 * "name;count" lines, runs it through UsecaseRunner and checks which runs gave results. The
 * collection attribute keeps it from running at the same time as other tests that reset
 * ObjectFactory.
 */
using System;
using System.IO;
using System.Linq;
using FM.Common.Framework;
using FM.LoadTester;
using FM.LoadTester.UseCases;
using StructureMap;
using Xunit;

namespace FM.Tests.LoadTester
{
    // The runner takes each input line's use case by name from the container and runs it the line's number of times.
    [Collection("ObjectFactory")]
    public class UsecaseRunnerTests
    {
        /// <summary>
        /// Counts its runs and can be set to throw in Initialize or on one chosen run.
        /// </summary>
        private class RecordingUseCase : IUseCase
        {
            private readonly string name;
            private readonly bool failsToInitialize;
            private readonly int failingRun;
            public int Runs;

            public RecordingUseCase(string name, bool failsToInitialize = false, int failingRun = 0)
            {
                this.name = name;
                this.failsToInitialize = failsToInitialize;
                this.failingRun = failingRun;
            }

            public string UsecaseName { get { return name; } }

            public void Initialize()
            {
                if (failsToInitialize) throw new InvalidOperationException("no test data");
            }

            public void Run()
            {
                // Runs is raised before the check, so failingRun 1 throws on the first run; the
                // default 0 never matches, so the use case never throws.
                if (++Runs == failingRun) throw new InvalidOperationException("server error");
            }
        }

        [Fact]
        public void Each_line_runs_its_count_a_failed_run_gives_no_result_and_an_uninitialized_use_case_does_not_run()
        {
            var counting = new RecordingUseCase("Counting");
            var flaky = new RecordingUseCase("Flaky", failingRun: 1);
            var unready = new RecordingUseCase("Unready", failsToInitialize: true);
            ObjectFactory.Initialize(x =>
            {
                x.For<IUseCase>().Add(counting).Named("Counting");
                x.For<IUseCase>().Add(flaky).Named("Flaky");
                x.For<IUseCase>().Add(unready).Named("Unready");
            });
            var input = Path.GetTempFileName();
            // The last line has padding and no count; the results show it is trimmed and run once.
            File.WriteAllLines(input, new[] { "Counting;3", "Flaky;2", "Unready;4", " Counting " });

            var results = new UsecaseRunner(new StructureMapServiceLocator()).RunUsecases(input).ToList();
            File.Delete(input);

            // Counting three times, Flaky twice with its first run failing and giving no result,
            // Unready not at all, then one more Counting from the last line.
            Assert.Equal(new[] { "Counting", "Counting", "Counting", "Flaky", "Counting" }, results.Select(r => r.UsecaseType));
            Assert.Equal(2, flaky.Runs);
            // Initialize throws, so Run is never called.
            Assert.Equal(0, unready.Runs);
        }
    }
}
