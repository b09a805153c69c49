/*
 * FEST update background task contract exposing the log item of the update in progress.
 */
using FM.Common.ClientServerApi;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.FestUpdates
{
    public interface IFestUpdateTask : IBackgroundTask<FestUpdateTaskParameter>
    {
        FestUpdateLogItem GetCurrentUpdateInProgress();
    }
}
