/*
 * Declares showing dynamic reports either plainly or keeping the parent context, optionally with a
 * report type and a patient.
 */
using System;

namespace FM.Client.View.Presenters
{
    public interface IS97DynamicReportsPresenter
    {
        void Show();
        void ShowAndKeepParentContext(Guid reportType, Guid selectedPatient);
        void ShowAndKeepParentContext();
    }
}
