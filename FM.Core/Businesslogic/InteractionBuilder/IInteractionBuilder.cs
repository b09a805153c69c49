/*
 * Rebuilds interaction data, reporting progress through the given console logger.
 */
using FM.Core.Framework;

namespace FM.Core.Businesslogic.InteractionBuilder
{
    public interface IInteractionBuilder
    {
        void Rebuild(IConsoleLogger logger);
    }
}
