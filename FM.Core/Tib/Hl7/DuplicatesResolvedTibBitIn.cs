/*
 * Folder-fed inbound channel for PRPA_IN201304NO messages. It accepts a message as an XElement or
 * as XML text and takes its id from the extension attribute of the id element. When PendingFolder
 * is set, it drops a copy named after that id into the pending subfolder. Hl7TibBitOut moves files
 * of the same <id>.xml name into its success or failure folder.
 */
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.bit;
using FM.Core.Framework.Tib.Persistence;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;
using FM.Core.Tib.AppRec;
using System;
using System.IO;
using System.Xml.Linq;

namespace FM.Core.Tib.Hl7
{
    public class DuplicatesResolvedTibBitIn : FolderDroppingTibBitIn
    {
        public DuplicatesResolvedTibBitIn(IFolderMonitor folderMonitor, ITibMo tibMo, string interactionType, ILog log, IMessagePersister messagePersister, IAckHandler ackHandler)
            : base(folderMonitor, tibMo, interactionType, log, messagePersister, ackHandler)
        {
        }

        public string PendingFolder { get; set; }

        /// <summary>
        /// Only the root name PRPA_IN201304NO is recognised; any other root, like a null message,
        /// throws ArgumentNullException. Returns null when the id element or its extension
        /// attribute is absent.
        /// </summary>
        protected override string GetMessageId(XElement message)
        {
            if (message != null && message.Name.LocalName == "PRPA_IN201304NO") // NOTE hardcoded type
            {
                var id = message.Element(message.Name.Namespace + "id");
                var extension = id == null ? null : id.Attribute("extension");
                if (extension == null)
                {
                    return null;
                }
                return extension.Value;
            }
            else
            {
                throw new ArgumentNullException("message", @"Invalid or null message. Cannot find id for message");
            }
        }

        protected override XElement ParseIncoming(object message)
        {
            XElement incomingMessage;

            // Strings go through XElement.Parse, which throws on malformed XML; any other object
            // type, or null, ends in the ArgumentException below.
            if (message is XElement)
            {
                incomingMessage = (XElement)message;
            }
            else
            {
                var str = message as string;
                incomingMessage = str == null ? null : XElement.Parse(str);
            }

            if (incomingMessage == null)
            {
                throw new ArgumentException(@"Incoming message is not XML");
            }

            return incomingMessage;
        }

        protected override void PostProcessMessage(object message)
        {
            if (!string.IsNullOrEmpty(this.PendingFolder))
            {
                var fileName = $"{GetMessageId(ParseIncoming(message))}.xml";
                // Separators and other invalid characters in the id would turn the file name into
                // a path, so such ids throw instead.
                if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    throw new ArgumentException(@"Message id cannot be used as a file name");
                }
                // PendingFolder is resolved relative to the monitored Folder; Path.Combine returns
                // it unchanged if it is already rooted.
                string pendingFolder = Path.Combine(Folder, this.PendingFolder);
                File.WriteAllText(Path.Combine(pendingFolder, fileName), MessageAsString(message));
            }
        }
    }
}
