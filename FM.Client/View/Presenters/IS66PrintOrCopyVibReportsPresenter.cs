/*
 * Declares two report screens, one by timepoint and one by period, each taking an optional
 * selected confirmation id.
 */
using System;

namespace FM.Client.View.Presenters
{
    public interface IS66PrintOrCopyVibReportsPresenter
    {
        void ShowTimepoint(Guid? selectedConfirmationId);

        void ShowPeriod(Guid? selectedConfirmationId);
    }
}
