/*
 * Declares a dialog that takes default start and end times and returns a SelectedDateInterval.
 */
using System;

namespace FM.Client.View.Presenters
{
    public interface IS93SelectDateIntervalPresenter
    {
        SelectedDateInterval SelectDateInterval(DateTime defaultStartTime, DateTime defaultEndTime);
    }
}
