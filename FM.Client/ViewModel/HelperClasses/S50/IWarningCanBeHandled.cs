/*
 * Contract for warnings that report errors with messages, raise property changes and expose a
 * NotifyHandledChanges hook.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace FM.Client.ViewModel.HelperClasses.S50
{
    public interface IWarningCanBeHandled
    {
        bool HasError { get; }
        List<string> ErrorMessages { get; }
        event PropertyChangedEventHandler PropertyChanged;
        void NotifyHandledChanges();
    }
}
