/*
 * Declares one call that shows the S86 screen for a sequence of VibItemInfoBase items.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;

namespace FM.Client.View.Presenters
{
    public interface IS86SigningQueueInfoPresenter
    {
        void ShowS86(IEnumerable<VibItemInfoBase> items);
    }
}
