/*
 * Declares one call that shows the S67 screen from a sequence of RecallInfo items and a count of
 * drafts.
 */
using System.Collections.Generic;
using FM.Client.ViewModel.HelperClasses;

namespace FM.Client.View.Presenters
{
    public interface IS67SigningQueueRecallsInfoPresenter
    {
        void ShowS67(IEnumerable<RecallInfo> recallInfo, int numberOfDrafts);
    }
}
