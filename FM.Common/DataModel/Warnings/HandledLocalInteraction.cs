/*
 * Pairs a locally held interaction warning with its list of handling-history entries; both are set
 * once in the constructor and cannot be reassigned.
 */
using System.Collections.Generic;

namespace FM.Common.DataModel.Warnings
{
    public class HandledLocalInteraction
    {
        public HandledLocalInteraction(InteractionWarningBase warning, List<HandledInteractionWarningHistory> history)
        {
            Warning = warning;
            History = history;
        }

        public InteractionWarningBase Warning { get; }
        public List<HandledInteractionWarningHistory> History { get; }
    }
}
