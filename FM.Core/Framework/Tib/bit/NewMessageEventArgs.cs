/*
 * Carries the full text of one message to the subscribers of OnNewMessage.
 */
using System;

namespace FM.Core.Framework.Tib.bit
{
    public class NewMessageEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public NewMessageEventArgs(string message)
        {
            Message = message;
        }
    }
}
