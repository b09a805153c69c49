/*
 * Supplies guidance text for draft chains, worked out from one item's info.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IDraftChainTextProvider
    {
        string GetGuidanceTextForDraftChains(VibItemInfoBase itemInfo);
    }
}
