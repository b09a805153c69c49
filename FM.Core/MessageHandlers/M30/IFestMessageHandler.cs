/*
 * Processes a FEST message through a console logger with an incremental-semantics flag, and
 * returns a bool.
 */
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Framework;

namespace FM.Core.MessageHandlers.M30
{
   public interface IFestMessageHandler
    {
        bool ProcessMessage(FEST message, IConsoleLogger logger, bool useIncrementalUpdateSemantics);
    }
}
