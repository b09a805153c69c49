using System.Diagnostics;

namespace FM.Common.Framework.Logging
{
   /// <summary>
   /// Class that gives theAppServer an interface to the .NET Framework's Tracing Services in
   /// System.Diagnostics
   /// </summary>
   public class Log : ILog
   {
      private ITraceEvent lastEvent;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <example>
      /// Example of the init-string in app.config:
      /// <add name="Appserver" type="System.Diagnostics.TextWriterTraceListener" initializeData="Appserver.log" />
      /// </example>
      public Log(IServerRegistryProvider serverRegistryProvider)
      {
         LoggingUtility.InitializeTraceSource(serverRegistryProvider);
      }

      /// <summary>
      /// Trace the given event
      /// </summary>
      /// <param name="traceEvent">Event to trace</param>
      /// <param name="suppressDuplicates">Supress duplicate events</param>
      public void Trace(ITraceEvent traceEvent, bool suppressDuplicates = false)
      {
         // Only the single most recent event is remembered: A, A, B, A logs A, B, A, since
         // suppression compares just against the last event.
         if (suppressDuplicates && lastEvent != null && lastEvent.EventId == traceEvent.EventId)
         {
            return;
         }
         // A call without suppression clears the memory, so a later suppressed call with the same
         // ID is logged again.
         lastEvent = suppressDuplicates ? traceEvent : null;
         try
         {
            LoggingUtility.TraceSource.TraceEvent(traceEvent.TraceEventType, traceEvent.EventId, traceEvent.Message);
         }
         catch (System.Exception ex)
         {
            // Logging failures never reach the caller; they end up in the emergency file or are
            // dropped.
            LoggingUtility.TryEmergencyLogging(traceEvent, ex);
         }
      }


      /// <summary>
      /// Trace the given event, used by the client.
      /// </summary>
      /// <param name="traceEvent">Event to trace</param>
      public void ClientTrace(ITraceEvent traceEvent)
      {
         try
         {
            // Failures are swallowed with no emergency file, unlike Trace.
            LoggingUtility.TraceSource.TraceEvent(traceEvent.TraceEventType, traceEvent.EventId, traceEvent.Message);
         }
         catch (System.Exception)
         {
         }
      }

      /// <summary>
      /// Trace the given event denoted as an exception
      /// </summary>
      /// <param name="traceEvent">Event to trace</param>
      public void TraceException(ITraceEvent traceEvent)
      {
         try
         {
            // Trace already catches its own logging failures, so this catch only sees failures
            // outside TraceEvent, such as a null traceEvent.
            Trace(traceEvent);
         }
         catch (System.Exception ex)
         {
            LoggingUtility.TryEmergencyLogging(traceEvent, ex);
         }
      }

      /// <summary>
      /// Log an exception
      /// </summary>
      /// <param name="appException"></param>
      public void TraceException(FmException appException)
      {
         try
         {
            // The numeric EventId enum value becomes the trace event ID.
            LoggingUtility.TraceSource.TraceEvent(MapExceptionSeverityToTraceEventType(appException), (int)appException.Id, CreateMessage(appException));
         }
         catch (System.Exception ex)
         {
            // CreateMessage is run again here, so a failure inside it is thrown out of this catch
            // block.
            LoggingUtility.TryEmergencyLogging(appException, ex, CreateMessage(appException));
         }
      }

      /// <summary>
      /// Log an exception
      /// </summary>
      /// <param name="traceEventType">Type of trace event to log</param>
      /// <param name="message">Message text for log</param>
      /// <param name="e">Exception to log</param>
      public void TraceException(TraceEventType traceEventType, string message, System.Exception e)
      {
         try
         {
            if (e != null)
            {
               // ToString is used so the stack trace and inner exceptions reach the log, not just
               // the message.
               LoggingUtility.TraceSource.TraceEvent(traceEventType, 0, "{0}\n{1}", message, e.ToString());
            }
            else
            {
               LoggingUtility.TraceSource.TraceEvent(traceEventType, 0, "{0}", message);
            }
         }
         catch (System.Exception ex)
         {
            // e may be null here; the emergency writer formats it as empty text.
            LoggingUtility.TryEmergencyLogging(e, ex, message);
         }
      }

      /// <summary>
      /// Log a verbose text
      /// </summary>
      /// <param name="message">Text to log (always verbose)</param>
      public void Verbose(string message)
      {
         // Not wrapped in a try block, so a listener failure propagates to the caller.
         LoggingUtility.TraceSource.TraceEvent(TraceEventType.Verbose, 0, message);
      }

      /// <summary>
      /// Map an exception severity to a trace event type
      /// </summary>
      /// <param name="appException">Exception with severity required for conversion</param>
      /// <returns>A TraceEventType for use in trace calls</returns>
      private TraceEventType MapExceptionSeverityToTraceEventType(FmException appException)
      {
         switch (appException.Severity)
         {
            case FmException.ExceptionSeverity.Crititcal:
               return TraceEventType.Critical;
            case FmException.ExceptionSeverity.Error:
               return TraceEventType.Error;
            default:
               // Warning and any other unlisted severity both map to Warning.
               return TraceEventType.Warning;
         }
      }

      /// <summary>
      /// Create a single message with info from all parts of the given exception
      /// </summary>
      /// <param name="e">Exception to collect message from</param>
      /// <returns>Complete message text</returns>
      private string CreateMessage(FmException e)
      {
         // Sections are separated by blank lines and labelled only for user action and additional
         // data, e.g. "Body\n\nDetails\n\nUser action:\nRetry".
         return e.MessageBody +
                (e.MessageDetails != string.Empty ? "\n\n" + e.MessageDetails : string.Empty) +
                (e.UserAction != string.Empty ? "\n\nUser action:\n" + e.UserAction : string.Empty) +
                (e.AdditionalData != string.Empty ? "\n\nAdditional data:\n" + e.AdditionalData : string.Empty);
      }
   }

}
