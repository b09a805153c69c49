using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using FM.Common.Framework;
using FM.LoadTester.UseCases;

namespace FM.LoadTester
{
    /// <summary>
    /// Runs the use cases the input file names. Each line holds a use case's registered name and
    /// how many times to run it, e.g. "SearchMedicine;20" (no count: once). Empty lines and lines
    /// starting with '#' are skipped.
    /// </summary>
    internal class UsecaseRunner
    {
        private readonly IServiceLocator locator;

        public UsecaseRunner(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public IEnumerable<UsecaseRunResult> RunUsecases(string inputFile)
        {
            var results = new List<UsecaseRunResult>();
            foreach (var line in File.ReadAllLines(inputFile).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var parts = line.Split(';');
                var count = parts.Length > 1 ? int.Parse(parts[1]) : 1;
                results.AddRange(RunUsecase(parts[0].Trim(), count));
            }
            return results;
        }

        /// <summary>
        /// The use case registered under this name in LoadTesterRegistry.
        /// </summary>
        public IUseCase GetUsecase(string name)
        {
            return locator.GetNamed<IUseCase>(name);
        }

        /// <summary>
        /// A use case that fails is reported on the console and gives no result for that run, and
        /// the next one goes on; one that fails to initialize is not run.
        /// </summary>
        private IEnumerable<UsecaseRunResult> RunUsecase(string name, int count)
        {
            var results = new List<UsecaseRunResult>();
            IUseCase usecase;
            try
            {
                usecase = GetUsecase(name);
                usecase.Initialize();
            }
            catch (Exception e)
            {
                Console.WriteLine("Usecase {0} could not be initialized: {1}", name, e.Message);
                return results;
            }

            for (int i = 0; i < count; i++)
            {
                var stopwatch = Stopwatch.StartNew();
                try
                {
                    usecase.Run();
                    stopwatch.Stop();
                    results.Add(new UsecaseRunResult(usecase.UsecaseName, DateTime.Now, stopwatch.Elapsed));
                }
                catch (Exception e)
                {
                    Console.WriteLine("Usecase {0} failed: {1}", name, e.Message);
                }
            }
            Console.WriteLine("Usecase {0}: {1} of {2} runs done", name, results.Count, count);
            return results;
        }
    }
}
