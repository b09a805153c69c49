using System.Diagnostics;

namespace FM.Common.Framework.Logging
{
   /// <summary>
   /// Extracts information from events - MUST inherit from this class to get trace
   /// information such as event ID and message populated!
   /// </summary>
   public abstract class TraceEventBase : ITraceEvent
   {
      private readonly TraceEventInfo traceEventInfo = new TraceEventInfo();

      /// <summary>
      /// Constructor
      /// </summary>
      protected TraceEventBase()
      {
         //Preinit arrays to stop thread race problems - all ready for param filling before splashdown.
         AdditionalDataParams = new string[0];
         // Empty arrays, not null, so Message can be formatted before any parameters are assigned;
         // a template that has placeholders still needs its parameters set.
         UserActionParams = new string[0];
         MessageDetailsParams = new string[0];
         MessageBodyParams = new string[0];

         // Runs in the base constructor, so the lookup uses the derived type's full name; a
         // derived type with no XML entry throws here, during construction.
         traceEventInfo.PopulateEvent(this);
      }

      /// <summary>
      /// Unique event ID as found in metadata (TraceEvents.xml)
      /// </summary>
      public int EventId { get; set; }

      /// <summary>
      /// One of the three general trace event types - Error/Warning/Info
      /// </summary>
      public TraceEventType TraceEventType { get; set; }

      /// <summary>
      /// Raw, unformatted message body
      /// </summary>
      public string MessageBody { get; set; }

      /// <summary>
      /// Raw, unformatted message details
      /// </summary>
      public string MessageDetails { get; set; }

      /// <summary>
      /// Raw, unformatted message user actio
      /// </summary>
      public string UserAction { get; set; }

      /// <summary>
      /// Raw, unformatted log additional data
      /// </summary>
      public string AdditionalData { get; set; }

      /// <summary>
      /// Format arguments for MessageBody; the placeholder count in the template must not exceed
      /// the length of the array.
      /// </summary>
      public string[] MessageBodyParams { get; set; }
      public string[] MessageDetailsParams { get; set; }
      public string[] UserActionParams { get; set; }
      public string[] AdditionalDataParams { get; set; }

      /// <summary>
      /// The final, formatted message - ready to go out of the log
      /// </summary>
      public string Message
      {
         get
         {
            // An empty section is skipped, but a null one is not equal to string.Empty;
            // string.Format with a null template then throws.
            return string.Format(MessageBody, MessageBodyParams)
               + (MessageDetails != string.Empty ? "\n\n" + string.Format(MessageDetails, MessageDetailsParams) :
                     string.Empty) +
                  (UserAction != string.Empty ? "\n\n" + string.Format(UserAction, UserActionParams) : string.Empty) +
                  (AdditionalData != string.Empty ? "\n\n" + string.Format(AdditionalData, AdditionalDataParams) : string.Empty);
         }
      }
   }
}
