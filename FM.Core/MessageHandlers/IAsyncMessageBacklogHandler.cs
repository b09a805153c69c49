/*
 * Processes messages as needed for a given list of ident strings.
 */
using System.Collections.Generic;

namespace FM.Core.MessageHandlers
{
    public interface IAsyncMessageBacklogHandler
    {
        void ProcessMessagesAsNeeded(IList<string> idents);
    }
}
