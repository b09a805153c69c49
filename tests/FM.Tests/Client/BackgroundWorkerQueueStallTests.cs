using System;
using System.Collections.Generic;
using System.Threading;
using FM.Client.ViewModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's queue of background jobs (one running job per kind): a job of a kind already
    /// running is not started twice, and a failed job does not hold up the jobs after it.
    /// </summary>
    public class BackgroundWorkerQueueStallTests
    {
        /// <summary>
        /// Runs the workers' completion handlers on the pool and keeps what they throw, so a
        /// throwing handler shows as a stalled queue instead of ending the test run.
        /// </summary>
        private class CatchingContext : SynchronizationContext
        {
            public readonly List<Exception> Thrown = new List<Exception>();

            public override void Post(SendOrPostCallback d, object state)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        lock (Thrown)
                        {
                            Thrown.Add(e);
                        }
                    }
                });
            }

            public override SynchronizationContext CreateCopy() => this;
        }

        private static void WithContext(Action test)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new CatchingContext());
            try
            {
                test();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void A_second_job_of_a_running_kind_is_dropped_without_restarting_the_running_one()
        {
            WithContext(() =>
            {
                var queue = new BackgroundWorkerQueue();
                var release = new ManualResetEventSlim();
                var done = new ManualResetEventSlim();
                var runs = 0;

                queue.RunAsync<int, int>(n => { Interlocked.Increment(ref runs); release.Wait(5000); return n; }, (result, error) => done.Set(), 1, WorkerType.Antall);
                queue.RunAsync<int, int>(n => { Interlocked.Increment(ref runs); return n; }, (result, error) => { }, 2, WorkerType.Antall);
                release.Set();

                Assert.True(done.Wait(5000));
                Assert.Equal(1, runs);
            });
        }

        [Fact]
        public void A_failed_job_with_a_number_result_lets_the_next_job_of_its_kind_run()
        {
            WithContext(() =>
            {
                var queue = new BackgroundWorkerQueue();
                var failed = new ManualResetEventSlim();
                Exception reported = null;
                queue.RunAsync<int, int>(n => { throw new InvalidOperationException("no answer"); }, (result, error) => { reported = error; failed.Set(); }, 1, WorkerType.Mengde);
                Assert.True(failed.Wait(5000));
                Thread.Sleep(200);

                var next = new ManualResetEventSlim();
                var nextResult = 0;
                queue.RunAsync<int, int>(n => n * 2, (result, error) => { nextResult = result; next.Set(); }, 21, WorkerType.Mengde);

                Assert.True(next.Wait(5000));
                Assert.Equal(42, nextResult);
                Assert.IsType<InvalidOperationException>(reported);
            });
        }
    }
}
