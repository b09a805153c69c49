namespace FM.Core.Framework.Tib.Persistence
{
    using System;

    using FM.Common.Framework.Logging;

    /// <summary>
    /// The states a message waits in, as the persister's tables hold them; the values line up with
    /// MessageLogState (Pending, Sent).
    /// </summary>
    public enum MessageState
    {
        New = 0,
        Sent = 1
    }

    /// <summary>
    /// The number of messages of one interaction type in one state, for the performance counters.
    /// </summary>
    public class MessageCount
    {
        public MessageCount(MessageLogState state, string interactionType, long count)
        {
            if (string.IsNullOrEmpty(interactionType))
            {
                throw new ArgumentException("A message count needs its interaction type.", nameof(interactionType));
            }

            State = state;
            InteractionType = interactionType;
            Count = count;
        }

        public MessageLogState State { get; }

        public string InteractionType { get; }

        public long Count { get; }
    }
}
