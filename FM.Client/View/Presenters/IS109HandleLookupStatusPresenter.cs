/*
 * Turns lookup responses into a LookupStatusHandling value. There are separate entry points for a
 * combined response and for the Rf and Kj lookups, and each also takes the current IContext.
 */
using FM.Common.ClientServerApi;
using FM.Client.Framework;

namespace FM.Client.View.Presenters
{
    public interface IS109HandleLookupStatusPresenter
    {
        LookupStatusHandling HandleCombinedLookup(CombinedLookupResponse combinedLookupResponse, IContext context);
        LookupStatusHandling HandleRfLookup(LookupResponse rfLookupResponse, IContext context);
        LookupStatusHandling HandleKjLookup(LookupResponse kjLookupResponse, IContext context);
    }
}
