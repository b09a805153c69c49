/*
 * Turns incoming messages into XML and reads their message id. Both methods override hooks that
 * the base class calls.
 */
using System;
using System.Xml.Linq;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.bit;
using FM.Core.Framework.Tib.Persistence;
using FM.Core.Tib.AppRec;

namespace FM.Core.Tib.MsgHead
{
    public class MsgHeadTibBitIn : FolderDroppingTibBitIn
    {
        #region Public interface

        public MsgHeadTibBitIn(IFolderMonitor monitor, ITibMo tibMo, string interactionType, ILog log, IMessagePersister messagePersister, IAckHandler ackHandler)
            : base(monitor, tibMo, interactionType, log, messagePersister, ackHandler)
        {
        }

        #endregion

        #region Private helper methods

        /// <summary>
        /// Child elements are looked up in the root's own namespace. A missing Id or MsgInfo/MsgId
        /// gives an empty string rather than an error, while a null root or any other root name
        /// ends in the exception below.
        /// </summary>
        protected override string GetMessageId(XElement message)
        {
            if (CheckMessageName(message, "AppRec"))
            {
                var id = message.Element(message.Name.Namespace + "Id");
                return (id != null) ? id.Value : "";
            }

            if (CheckMessageName(message, "MsgHead"))
            {
                var msgInfo = message.Element(message.Name.Namespace + "MsgInfo");
                var id = (msgInfo == null ? null : msgInfo.Element(message.Name.Namespace + "MsgId"));
                return (id != null) ? id.Value : "";
            }

            throw new ArgumentNullException("message", "Invalid or null message.  Cannot find messageId.");
        }

        private static bool CheckMessageName(XElement message, string name)
        {
            return ((message != null) && (message.Name.LocalName == name));
        }

        /// <summary>
        /// A string is parsed as XML, so malformed text throws XmlException from XElement.Parse.
        /// Any other type, including null, leaves element null and throws ArgumentException.
        /// </summary>
        protected override XElement ParseIncoming(object message)
        {
            XElement element = null;
            if (message is XElement)
            {
                element = message as XElement;
            }
            else if (message is string)
            {
                if (message is string)
                    element = XElement.Parse((string)message);
            }

            if (element == null)
                throw new ArgumentException("Incoming message is not XML");

            return element;
        }

        #endregion
    }
}
