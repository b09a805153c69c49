/*
 * Declares the modes for opening the S49 cave record screen; import mode returns a CaveInfo and
 * the other modes return a bool.
 */
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS49EditCaveRecordPresenter
    {
        bool ShowS49InRegisterMode(CaveInfo cave);
        bool ShowS49InEditMode(CaveInfo cave);
        CaveInfo ShowS49InImportMode(CaveInfo cave, bool wasPreviouslyDiscarded);
        bool ShowS49InEditModeForInactiveOrDisproved(CaveInfo cave);
    }
}
