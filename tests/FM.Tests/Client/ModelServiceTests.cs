/*
 * Hand-written fakes of the free-text medication and import contracts check the threading, faults
 * and callbacks of the client model services. FreeTextServer records the managed thread id of each
 * call, so it can be compared with the calling thread and the callback's thread. When Fault is
 * set, FreeTextServer throws it, so both the blocking path and the callback path can be given a
 * failure. ImportServer hands out one queued progress snapshot per poll, and the import case
 * redirects Console.Out to compare the exact text the importer writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.PatientImport;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's model services over the server contracts: a blocking call runs on a worker and
    /// hands back the server's answer or its fault; the patient import follows the server's log.
    /// </summary>
    public class ModelServiceTests
    {
        /// <summary>The free-text medication contract as the server would answer it.</summary>
        private class FreeTextServer : IWcfFreeTextMedicationService
        {
            /// <summary>
            /// When set, both used calls throw it before reading or changing Stored.
            /// </summary>
            public Exception Fault;
            public FreeTextMedicationData Stored;
            /// <summary>
            /// The thread id of the latest call, overwritten by each one.
            /// </summary>
            public int CallingThread;

            public FreeTextMedicationData LoadFreeTextMedicationData(Guid id)
            {
                CallingThread = Environment.CurrentManagedThreadId;
                if (Fault != null) throw Fault;
                // Only the stored item with the same id is returned; any other id, or nothing
                // stored, gives null.
                return Stored != null && Stored.Id == id ? Stored : null;
            }

            public Guid SaveFreeTextMedication(FreeTextMedicationData data)
            {
                CallingThread = Environment.CurrentManagedThreadId;
                if (Fault != null) throw Fault;
                Stored = data;
                // A new id on each save, never Guid.Empty, which the save check relies on.
                return Guid.NewGuid();
            }

            /// <summary>
            /// The members these cases do not use throw, so an unexpected call fails the case.
            /// </summary>
            public FreeTextMedication LoadFreeTextMedication(Guid freeTextMedicationId) { throw new NotSupportedException(); }
            public void SetMedicationActive(Guid id, bool active) { throw new NotSupportedException(); }
            public IList<FreeTextMedicationData> GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria) { throw new NotSupportedException(); }
            public void CopyFreeTextMedication(Guid source, Guid target) { throw new NotSupportedException(); }
            public void MoveFreeTextMedication(Guid source, Guid target) { throw new NotSupportedException(); }
        }

        [Fact]
        public void A_blocking_load_runs_on_a_worker_and_returns_the_servers_answer()
        {
            var stored = new FreeTextMedicationData { Id = Guid.NewGuid() };
            var server = new FreeTextServer { Stored = stored };

            // The blocking call hands back the server's own object on this thread, though the
            // server ran on another, as the next two asserts show.
            var loaded = new FreeTextMedicationService(server).LoadFreeTextMedicationData(stored.Id.Value);

            Assert.Same(stored, loaded);
            // Different thread ids prove the server was called from a worker and not inline.
            Assert.NotEqual(Environment.CurrentManagedThreadId, server.CallingThread);
        }

        [Fact]
        public void A_server_fault_reaches_the_caller_as_the_fault_itself()
        {
            var server = new FreeTextServer { Fault = new InvalidOperationException("server down") };

            // The fault thrown by the server is what the caller finds inside the exception.
            var ex = Assert.Throws<AggregateException>(() => new FreeTextMedicationService(server).LoadFreeTextMedicationData(Guid.NewGuid()));

            // The worker's own AggregateException is unwrapped; the caller gets one wrapper around the server's fault.
            Assert.Same(server.Fault, ex.InnerException);
        }

        [Fact]
        public void Saving_reports_the_new_id_to_the_callback_on_the_calling_thread()
        {
            var server = new FreeTextServer();
            var data = new FreeTextMedicationData { Name = "Kremgrunnlag" };

            // This overload also reports the thread the callback ran on.
            var result = ModelCalls.Callback<Guid>(callback => new FreeTextMedicationService(server).SaveFreeTextMedication(data, callback), out var callbackThread);

            Assert.True(result.Successful);
            Assert.NotEqual(Guid.Empty, result.Value);
            Assert.Same(data, server.Stored);
            // The callback runs on this thread while the server call ran on another, which the
            // next assert checks.
            Assert.Equal(Environment.CurrentManagedThreadId, callbackThread);
            Assert.NotEqual(callbackThread, server.CallingThread);
        }

        [Fact]
        public void A_failed_save_reports_the_servers_fault_to_the_callback()
        {
            // The TimeoutException must reach the callback as the same object, neither wrapped nor
            // replaced.
            var server = new FreeTextServer { Fault = new TimeoutException("no answer") };

            var result = ModelCalls.Callback<Guid>(callback => new FreeTextMedicationService(server).SaveFreeTextMedication(new FreeTextMedicationData(), callback), out _);

            Assert.False(result.Successful);
            Assert.Same(server.Fault, result.Exception);
        }

        /// <summary>The import contract: the whole log so far, and whether the import still runs.</summary>
        private class ImportServer : IWcfImportService
        {
            /// <summary>
            /// The path given to StartImport, checked afterwards.
            /// </summary>
            public string StartedWith;
            /// <summary>
            /// Each poll takes one snapshot: the whole log so far and whether the import still
            /// runs. Queue.Dequeue throws on an empty queue, so polling past the final false
            /// snapshot fails the case.
            /// </summary>
            public Queue<Tuple<string, bool>> Progress = new Queue<Tuple<string, bool>>();
            public void StartImport(string path) { StartedWith = path; }
            public Tuple<string, bool> GetCurrentImportProgress() { return Progress.Dequeue(); }
        }

        [Fact]
        public void Importing_a_folder_prints_each_line_of_the_servers_log_once_until_the_import_ends()
        {
            var server = new ImportServer();
            // The last piece of each log is a line still being written: it is printed, then overwritten once complete.
            server.Progress.Enqueue(Tuple.Create("read a\nread b\nwriting", true));
            // The second snapshot: the partial line is now complete, one more line follows, and
            // false ends the polling.
            server.Progress.Enqueue(Tuple.Create("read a\nread b\nwriting c\ndone", false));
            // Saved so the finally block can restore the real console for other code in the same
            // process.
            var console = Console.Out;
            // NewLine is fixed to \n, so the expected string does not depend on the platform.
            var output = new StringWriter { NewLine = "\n" };
            Console.SetOut(output);
            try
            {
                new PatientImporter(server).ImportFiles("/import/patients");
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal("/import/patients", server.StartedWith);
            // Both snapshots were read and no more: the importer stopped at the first false.
            Assert.Empty(server.Progress);
            // The output starts with two newlines, then \r and the first log as it stands. From
            // the second log only the part from the unfinished line on is printed, again after \r,
            // so "writing" is overwritten by "writing c" and followed by "done"; "read a" and
            // "read b" appear once.
            Assert.Equal("\n\n" + "\rread a\nread b\nwriting" + "\rwriting c\ndone", output.ToString());
        }
    }
}
