/*
 * A single Show call that takes one SamstemmingCaveRowViewer row and returns nothing.
 */
using FM.Client.ViewModel.HelperClasses.S09;

namespace FM.Client.View.Presenters
{
    public interface IS36UpdateLocalCavePresenter
    {
        void Show(SamstemmingCaveRowViewer row);
    }
}
