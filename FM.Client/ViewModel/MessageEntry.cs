/*
 * Pairs a signing queue entry with its context; both are set once in the constructor and are
 * read-only afterwards.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class MessageEntry
    {
        public MessageEntry(SigningQueueEntry entry, IContext context)
        {
            Entry = entry;
            Context = context;
        }

        public SigningQueueEntry Entry { get; private set; }

        public IContext Context { get; private set; }
    }
}
