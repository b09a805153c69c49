using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace FM.Common.Framework.Logging
{
   /// <summary>
   /// Utility stuff for the trace source
   /// </summary>
   static class LoggingUtility
   {
      /// <summary>
      /// Reader writer lock for use when inititializing trace source structures in other classes
      /// </summary>
      private static readonly ReaderWriterLockSlim Rwl = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
      /// <summary>
      /// Static singleton instance of client registry provider which is configured. 
      /// </summary>
      private static readonly ClientRegistryProvider ClientRegistryProvider = new ClientRegistryProvider();
      /// <summary>
      /// True if trace source structures are initilaized
      /// </summary>
      private static bool isInitialized;
      /// <summary>
      /// Trace source for the appserver
      /// </summary>
      public static readonly TraceSource TraceSource = new TraceSource("Forskrivningsmodul");
      /// <summary>
      /// Assigned to TraceSource.Switch during initialization, so all events down to Verbose pass
      /// the source; each listener filter then narrows them.
      /// </summary>
      public static readonly SourceSwitch Switch = new SourceSwitch("Appserver", "Verbose");
      /// <summary>
      /// Placed in the temp folder so it can be written even when the normal listeners fail.
      /// </summary>
      private static readonly string EmergencyLogFile = Path.Combine(Path.GetTempPath(), "Forskrivningsmodul.log");

      /// <summary>
      /// Main trace code, called automatically when Log is instanced
      /// </summary>
      public static void InitializeTraceSource(IServerRegistryProvider serverRegistryProvider)
      {
         // Double-checked locking: the unlocked test skips the lock once initialized, and the test
         // under the write lock stops two threads that both held upgradeable locks from
         // initializing twice.
         if (!isInitialized)
         {
            Rwl.EnterUpgradeableReadLock();
            try
            {
               if (!isInitialized)
               {
                  Rwl.EnterWriteLock();
                  try
                  {
                     if (!isInitialized)
                     {
                        DoInitialization(serverRegistryProvider);
                        // Set only after DoInitialization returns, so if it throws, the next Log
                        // constructor tries again and may add the same listeners a second time.
                        isInitialized = true;
                     }
                  }
                  finally
                  {
                     Rwl.ExitWriteLock();
                  }
               }
            }
            finally
            {
               Rwl.ExitUpgradeableReadLock();
            }
         }
      }

      /// <summary>
      /// Run once on static init - binds for example windows event log and configures any listeners that
      /// aren't configurable through configuration
      /// </summary>
      private static void DoInitialization(IServerRegistryProvider serverRegistryProvider)
      {
         var consoleTraceListener = new ConsoleTraceListener(false)
         {
            Filter = new EventTypeFilter(SourceLevels.Verbose)
         };
         // The Information filter keeps Verbose events out of the Windows event log while the
         // console still receives them.
         var eventLogListener = new EventLogTraceListener(serverRegistryProvider.GetServiceName())
         {
            Filter = new EventTypeFilter(SourceLevels.Information)
         };
         TraceSource.Listeners.Add(consoleTraceListener);
         TraceSource.Listeners.Add(eventLogListener);

         // Non-short-circuit &, so EnableClientLogging is always read even when this is not the
         // client.
         if (WhoAmI.AmITheClient() & ClientRegistryProvider.EnableClientLogging)
         {
            var xmlListener = new XmlWriterTraceListener("C:\\temp\\eResept Forskrivningsmodul Client.svclog")
            {
               Filter = new EventTypeFilter(SourceLevels.Verbose)
            };

            if (xmlListener.Writer is StreamWriter)
            {
               var streamWriter = (StreamWriter)xmlListener.Writer;
               // AutoFlush makes each event reach the file at once, so a crash does not lose
               // buffered entries.
               streamWriter.AutoFlush = true;
            }

            TraceSource.Listeners.Add(xmlListener);
         }

         TraceSource.Switch = Switch;

         // Listeners may buffer output, so they are flushed on exit; this is registered only once,
         // because initialization runs only once.
         AppDomain.CurrentDomain.ProcessExit += CurrentDomainProcessExit;
      }

      /// <summary>
      /// This is called when the appserver process exits
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private static void CurrentDomainProcessExit(object sender, EventArgs e)
      {
         TraceSource.Flush();
      }

      /// <summary>
      /// Attempt an emergency log to a file.
      /// </summary>
      /// <param name="originalException">The exception that caused the emergency logging</param>
      /// <param name="loggingException">The exception thrown when logging</param>
      /// <param name="originalMessage">The original message that was to be logged</param>
      public static void TryEmergencyLogging(System.Exception originalException, System.Exception loggingException, string originalMessage)
      {
         try
         {
            // AppendText creates the file if needed and keeps earlier entries; the "u" format
            // gives sortable timestamps such as "2000-01-02 03:04:05Z".
            using (var logWriter = File.AppendText(EmergencyLogFile))
            {
               logWriter.Write(DateTime.Now.ToString("u"));
               logWriter.WriteLine(": An exception was thrown when logging another exception");
               logWriter.WriteLine("Original message: {0}", originalMessage);
               logWriter.WriteLine("Original exception: {0}", originalException);
               logWriter.WriteLine("Log exception: {0}", loggingException);
               logWriter.WriteLine("-------------------");

            }
         }
         catch (System.Exception)
         {
            // don't cause the exception to happen outside it's catch block.
         }
      }

      public static void TryEmergencyLogging(ITraceEvent traceEvent, System.Exception loggingException)
      {
         try
         {
            using (var logWriter = File.AppendText(EmergencyLogFile))
            {
               logWriter.Write(DateTime.Now.ToString("u"));
               logWriter.WriteLine(": An exception was thrown when logging another exception");
               logWriter.WriteLine("Original trace event ID: {0}", traceEvent.EventId);
               // Message may itself throw during formatting, so the helper falls back to the raw
               // body.
               logWriter.WriteLine("Original trace event message: {0}", GetTraceEventMessage(traceEvent));
               logWriter.WriteLine("Log exception: {0}", loggingException);
               logWriter.WriteLine("-------------------");

            }
         }
         catch (System.Exception)
         {
            // don't cause the exception to happen outside it's catch block.
         }
      }

      private static string GetTraceEventMessage(ITraceEvent traceEvent)
      {
         try
         {
            // string.Format throws a FormatException when the placeholders in the body do not
            // match the parameter arrays.
            return traceEvent.Message;
         }
         catch (System.Exception)
         {
            return traceEvent.MessageBody;
         }
      }
   }
}
