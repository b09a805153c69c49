using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;

namespace FM.Common.Framework.Logging
{
   /// <summary>
   /// Extracts trace event identifier, message and additional message from TraceEvents.xml
   /// </summary>
   public class TraceEventInfo
   {
      /// <summary>
      /// Data structure holding loaded info from TraceEvents.xml
      /// </summary>
      private static readonly Dictionary<string, EventInfo> eventInfo;

      private static readonly object padLock;
      /// <summary>
      /// Static constructor, loads TraceEvent info from resources
      /// </summary>
      static TraceEventInfo()
      {
         // Filled once in the static constructor and only read afterwards; a load error makes the
         // type unusable for the rest of the AppDomain.
         eventInfo = new Dictionary<string, EventInfo>();
         padLock = new object();
         lock (padLock)
         {
            // Load core and client trace events
            LoadEventInfo("FM.Common.Framework.Logging.CoreTraceEvents.xml");
            // Core and client files share one dictionary, so a name that appears in both throws a
            // duplicate-key error.
            LoadEventInfo("FM.Common.Framework.Logging.ClientTraceEvents.xml");
         }

      }

      private class EventInfo
      {
         /// <summary>
         /// Constructor (simple value holder)
         /// </summary>
         /// <param name="traceEventType">Trace event type for this event</param>
         /// <param name="eventId">Identifier for this event</param>
         /// <param name="messageBody">Message body belonging to the event</param>
         /// <param name="messageDetails">Message details belonging to the event</param>
         /// <param name="userAction">User action to follow for this event</param>
         /// <param name="additionalData">Additional data with this event</param>
         public EventInfo(TraceEventType traceEventType, int eventId, string messageBody, string messageDetails, string userAction, string additionalData)
         {
            TraceEventType = traceEventType;
            EventId = eventId;
            MessageBody = messageBody;
            MessageDetails = messageDetails;
            UserAction = userAction;
            AdditionalData = additionalData;
         }

         public TraceEventType TraceEventType { get; private set; }

         public int EventId { get; private set; }

         public string MessageBody { get; private set; }

         public string MessageDetails { get; private set; }

         public string UserAction { get; private set; }

         public string AdditionalData { get; private set; }
      }

      public static void LoadEventInfo(string resourceName)
      {
         // Only traceEvent elements that are direct children of the root are read; other elements
         // are ignored.
         foreach (var eventElement in LoadXmlResource(resourceName).XPathSelectElements("./traceEvent"))
         {
            if (eventElement != null)
            {
               //Find event name
               XAttribute nameAttribute = eventElement.Attribute("name");
               // The name must be the full type name of the event class, since PopulateEvent looks
               // events up by GetType().FullName.
               string name = nameAttribute == null ? "" : nameAttribute.Value;
               if (name == string.Empty || eventInfo.ContainsKey(name))
                  throw new ArgumentException("Empty or duplicate key");

               // Find event ID
               int identifier;
               var idElement = eventElement.Element("id");
               // Event IDs are not checked for uniqueness; only names must be unique.
               if (idElement == null || !int.TryParse(idElement.Value, out identifier))
                  throw new ArgumentException("Empty or invalid event identifier");

               //Find event type
               TraceEventType eventType;

               var eventTypeElement = eventElement.Element("eventType");
               var typeNodeContent = eventTypeElement != null ? eventTypeElement.Value : string.Empty;
               // The match is case-sensitive and accepts only these six names.
               switch (typeNodeContent)
               {
                  case "Information":
                     eventType = TraceEventType.Information;
                     break;
                  case "Warning":
                     eventType = TraceEventType.Warning;
                     break;
                  case "Error":
                     eventType = TraceEventType.Error;
                     break;
                  case "Critical":
                     eventType = TraceEventType.Critical;
                     break;
                  case "Verbose":
                     eventType = TraceEventType.Verbose;
                     break;
                  case "Start":
                     eventType = TraceEventType.Start;
                     break;
                  default:
                     throw new ArgumentException("Empty or unknown event type");

               }

               //Find message body, message details, user action, and additional data
               string messageBody = ExtractText(eventElement, "messageBody");
               string messageDetails = ExtractText(eventElement, "messageDetails");
               string userAction = ExtractText(eventElement, "userAction");
               string additionalData = ExtractText(eventElement, "additionalData");
               var evInfo = new EventInfo(eventType, identifier, messageBody, messageDetails, userAction, additionalData);
               eventInfo.Add(name, evInfo);
            }
            else
               throw new ArgumentException("XML format error");
         }
      }

      private static XElement LoadXmlResource(string resourceName)
      {
         XElement doc;
         Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
         if (xmlStream != null)
         {
            doc = XElement.Load(xmlStream);
            // Not closed if Load throws.
            xmlStream.Close();
         }
         else
         {
            throw new Exception($"Internal error: cannot load trace events from resource [{resourceName}]");
         }

         return doc;
      }

      private static string ExtractText(XElement eventElement, string nodeName)
      {
         var keyElement = eventElement.Element(nodeName);
         // Turns the two-character sequence backslash-n written in the XML into a real newline.
         return keyElement == null ? string.Empty : keyElement.Value.Replace(@"\n", "\n");
      }

      /// <summary>
      /// Find an event by name that matches the type name of the passed by reference event and populate the traceEvent object with
      /// identifier and message.
      /// </summary>
      /// <param name="traceEvent">Event object to populate</param>
      public void PopulateEvent(ITraceEvent traceEvent)
      {
         // The dictionary is only read after static construction, so this lock adds no extra
         // safety; it just serializes the lookups.
         lock (padLock)
         {
            var className = traceEvent.GetType().FullName;
            if (className != null)
            {
               if (eventInfo.ContainsKey(className))
               {
                  var evInfo = eventInfo[className];
                  traceEvent.EventId = evInfo.EventId;
                  traceEvent.TraceEventType = evInfo.TraceEventType;
                  traceEvent.MessageBody = evInfo.MessageBody;
                  traceEvent.MessageDetails = evInfo.MessageDetails;
                  traceEvent.UserAction = evInfo.UserAction;
                  traceEvent.AdditionalData = evInfo.AdditionalData;
               }
               else
               {
                  // Lists every registered name in the error message to help match a misnamed
                  // class.
                  var evList = eventInfo.Keys.Aggregate("", (current, s) => current + (s + "\n"));
                  throw new ArgumentException($"Event type {className} not found.  Registered events:\n{evList}");
               }
            }
         }
      }
   }
}
