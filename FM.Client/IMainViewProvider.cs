/*
 * Contract to show, query and force-close the main window, where ForceCloseWindow reports its
 * outcome as a CloseStatus.
 */
using System.Windows;
using FM.Client.Model.EpjApi;
namespace FM.Client
{
    public interface IMainViewProvider
    {
        void ShowMainWindow(CallbackSpec callbackSpec);
        Window GetCurrentMainWindow();
        bool IsMainWindowOpen { get; }
        bool UserCanCancelClose { get;  }
        CloseStatus ForceCloseWindow();
    }

    /// <summary>
    /// The last three members are aliases with equal values, so SuccessfulyClosedWindow ==
    /// ClosedNormally, and one switch cannot have case labels for both names.
    /// </summary>
    public enum CloseStatus
    {
        ClosedNormally,
        UnsavedChanges,
        UnsentMessages,

        // The names the main window's provider (001) uses for the same three outcomes.
        SuccessfulyClosedWindow = ClosedNormally,
        CancelClosingWindow = UnsavedChanges,
        PrescriptionsNotSent = UnsentMessages
    }
}
