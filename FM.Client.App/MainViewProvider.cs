/*
 * Owns the application's single main window: it creates the window on demand, remembers its last
 * non-minimized state, and runs the close sequence that asks the view navigator whether every view
 * may close. Both the window's Closing event and ForceCloseWindow go through CloseWindow.
 * CloseWindow may cancel, wait on a background thread for hidden views, prompt the user, or hand a
 * confirmation to the dispatcher, which later closes the window again with closingMainWindow set.
 * When a close completes, MainWindowHasClosed notifies interested view models, clears the
 * navigator context, detaches the window and starts the close callback chosen in ShowMainWindow.
 * The inbox callback also gets the patient ids collected from context changes.
 */
using FM.Client.Framework;
using FM.Client.Framework.Logging;
using FM.Client.Model;
using FM.Client.Model.EpjApi;
using FM.Client.View;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Framework.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using VALMEBEX.Client.Framework;

namespace FM.Client.App
{
    public class MainViewProvider : IMainViewProvider
    {
        /// <summary>
        /// Win32 imports used by NewSetForegroundWindow; window handles and thread ids are passed
        /// as int.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetForegroundWindow(int hWnd);

        [DllImport("user32")]
        public static extern int GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(int hWnd, IntPtr ProcessId);

        [DllImport("user32.dll")]
        public static extern int AttachThreadInput(int idAttach, int idAttachTo,
            int fAttach);

        /// <summary>
        /// Null until ShowMainWindow creates it, and set back to null by MainWindowHasClosed, so
        /// IsMainWindowOpen tells whether a close has completed.
        /// </summary>
        private MainWindow mainWindow;
        private readonly IViewNavigator viewNavigator;
        private readonly IEpjCallback epjCallback;
        private readonly IMessageBoxPresenter msgBox;
        private readonly IClock clock;
        private readonly ILog logger;
        /// <summary>
        /// Applied on each ShowMainWindow; OnStateChanged never stores Minimized, so a reopened
        /// window comes back Normal or Maximized.
        /// </summary>
        private WindowState lastWindowState = WindowState.Normal;
        /// <summary>
        /// True only while the deferred confirmation closes everything; a Closing event raised in
        /// that time takes the shortcut at the top of CloseWindow.
        /// </summary>
        private bool closingMainWindow;
        private readonly IServiceLocator serviceLocator;
        private readonly IS60ProgressPresenter progressPresenter;
        private readonly IConfigurationService configurationService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IScheduleMedicineReviewPresenter medReviewPresenter;
        /// <summary>
        /// Starts as NoCallback, so a close before any ShowMainWindow call starts no callback and
        /// logs nothing.
        /// </summary>
        private CallbackSpec callbackOnClose = new CallbackSpec { CallbackType = CallbackType.NoCallback };
        /// <summary>
        /// Patient ids handed to the inbox callback; a copy is passed and the list is cleared after
        /// each completed close.
        /// </summary>
        private readonly IList<string> allPatientsOpenedInCurrentSession = new List<string>();
        /// <summary>
        /// After one background wait for hidden views, the next close attempt skips the wait and
        /// goes on to the prompt; it is reset once an attempt gets past the waiting branch.
        /// </summary>
        private bool haveAlreadyWaitedForHiddenViews;
        /// <summary>
        /// True while the background wait runs; any close attempt made meanwhile is cancelled.
        /// </summary>
        private bool amCurrentlyWaitingForHiddenViews;
        /// <summary>
        /// Snapshot of open view models that want a close notification, taken on each CloseWindow
        /// call except the closingMainWindow shortcut; MainWindowHasClosed merges it with the
        /// service-located ones and then sets it to null.
        /// </summary>
        private IEnumerable<IWantToBeNotifiedWhenMainViewHasClosed> openViewsThatNeedToBeNotified;
        /// <summary>
        /// True only while OnClosing runs CloseWindow, so ForceCloseWindow can tell that it was
        /// entered from a Closing event and must not call Close again.
        /// </summary>
        private bool isClosing;

        public MainViewProvider(IViewNavigator viewNavigator, IEpjCallback epjCallback, IMessageBoxPresenter msgBox, IClock clock,
            ILog logger, IServiceLocator serviceLocator, IS60ProgressPresenter progressPresenter,
            IConfigurationService configurationService, ICheckUserPrivilege checkUserPrivilege, IScheduleMedicineReviewPresenter medReviewPresenter)
        {
            this.viewNavigator = viewNavigator;
            this.epjCallback = epjCallback;
            this.msgBox = msgBox;
            this.clock = clock;
            this.logger = logger;
            this.serviceLocator = serviceLocator;
            this.progressPresenter = progressPresenter;
            this.configurationService = configurationService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.medReviewPresenter = medReviewPresenter;
            // Subscribed in the constructor, so patient ids are collected even before the window
            // exists.
            viewNavigator.CurrentContextChanged += ViewNavigatorOnCurrentChanged;
        }

        /// <summary>
        /// Records the current patient's Identity.Xxx ident, only for users that HasInbox accepts,
        /// and skips ids already recorded since the last completed close.
        /// </summary>
        private void ViewNavigatorOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            var ctx = viewNavigator.CurrentContext;
            if (ctx?.Patient != null)
            {
                if(checkUserPrivilege.HasInbox(ctx.User))
                {
                    var patientIdent = ctx.Patient.Patient.Ident.FirstOrDefault(x => x.TypeId == Identity.Xxx);
                    if (patientIdent != null && !allPatientsOpenedInCurrentSession.Contains(patientIdent.Id))
                    {
                        allPatientsOpenedInCurrentSession.Add(patientIdent.Id);
                    }
                }
            }
        }

        /// <summary>
        /// The first call creates the window and stores callbackSpec as the close callback. A later
        /// call replaces the stored callback unless its type is CallbackOnlyRequestedThroughApi,
        /// which keeps the earlier choice.
        /// </summary>
        public void ShowMainWindow(CallbackSpec callbackSpec)
        {
            if (mainWindow == null)
            {
                mainWindow = new MainWindow();
                mainWindow.Closing += OnClosing;
                mainWindow.StateChanged += OnStateChanged;
                callbackOnClose = callbackSpec;
            }
            else if (callbackSpec.CallbackType != CallbackType.CallbackOnlyRequestedThroughApi)
            {
                // If already opened, the open/focus command will anyway callback even if nothing else was opened.
                callbackOnClose = callbackSpec;
            }

            // Reset here because an earlier ForceCloseWindow may have left it false.
            UserCanCancelClose = true;
            mainWindow.WindowState = lastWindowState;
            mainWindow.Show();
            mainWindow.BringIntoView();
            mainWindow.Activate();
            // Setting Topmost on and then off raises the window above others without leaving it
            // pinned on top.
            mainWindow.Topmost = true;
            mainWindow.Topmost = false;
            mainWindow.Focus();
        }

        /// <summary>
        /// Returns at once if hWnd is already in the foreground. If hWnd belongs to a different
        /// thread than the current foreground window, the two threads' input is attached around
        /// SetForegroundWindow and detached again afterwards.
        /// </summary>
        public static void NewSetForegroundWindow(int hWnd)
        {
            if (GetForegroundWindow() == hWnd)
            {
                return;
            }
            var currentThreadId = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            var newThreadId = GetWindowThreadProcessId(hWnd, IntPtr.Zero);

            if (currentThreadId != newThreadId)
            {
                AttachThreadInput(currentThreadId, newThreadId, 1);
                SetForegroundWindow(hWnd);
                AttachThreadInput(currentThreadId, newThreadId, 0);
            }
            else
            {
                SetForegroundWindow(hWnd);
            }
        }

        private void OnStateChanged(object sender, EventArgs eventArgs)
        {
            if (mainWindow.WindowState != WindowState.Minimized)
            {
                lastWindowState = mainWindow.WindowState;
            }
        }

        public Window GetCurrentMainWindow()
        {
            return mainWindow;
        }

        public bool IsMainWindowOpen
        {
            get
            {
                return GetCurrentMainWindow() != null;
            }
        }

        /// <summary>
        /// True for user-started closes and after each ShowMainWindow; false only after
        /// ForceCloseWindow, which makes CloseWindow skip the prompts and the hidden-view wait.
        /// </summary>
        public bool UserCanCancelClose { get; private set; }

        /// <summary>
        /// Runs synchronously on the UI thread and returns SuccessfulyClosedWindow when no window
        /// exists. Otherwise it runs CloseWindow with cancelling disabled and reports that status,
        /// for example PrescriptionsNotSent when unsent items were reported. The views are closed
        /// whatever the status. When CloseWindow has reached MainWindowHasClosed, the Closing
        /// handler is already detached, so window.Close does not run the checks again.
        /// </summary>
        public CloseStatus ForceCloseWindow()
        {
            return DispatcherHelper.ExecuteSyncOnUiThreadAndReturnValue(() =>
            {
                var window = GetCurrentMainWindow();
                if (window != null)
                {
                    UserCanCancelClose = false;
                    var closeStatus = CloseWindow();
                    if(!isClosing) // If not it will stop execution here
                    {
                        window.Close();
                    }                    
                    viewNavigator.CloseAll();
                    return closeStatus;
                }
                return CloseStatus.SuccessfulyClosedWindow;
            });
        }

        /// <summary>
        /// Re-enables user cancelling because this close comes from the window itself; the close is
        /// cancelled unless CloseWindow reports SuccessfulyClosedWindow.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            isClosing = true;
            UserCanCancelClose = true;
            e.Cancel = CloseWindow() != CloseStatus.SuccessfulyClosedWindow;
            isClosing = false;
        }

        /// <summary>
        /// Order matters here: the closingMainWindow shortcut comes first, then the snapshot, then
        /// the waiting check, then TryCloseAll. TryCloseAll returns whether closing is allowed, the
        /// names of the views that prevent it, and a reason text.
        /// </summary>
        private CloseStatus CloseWindow()
        {
            // Set only by the deferred confirmation, which has already closed every view.
            if (closingMainWindow)
            {
                // we've closed all windows, so ignore
                MainWindowHasClosed();
                return CloseStatus.SuccessfulyClosedWindow;
            }

            openViewsThatNeedToBeNotified = viewNavigator.AllViews
                .Where(x => x.UntypedViewModel is IWantToBeNotifiedWhenMainViewHasClosed)
                .Select(x => x.UntypedViewModel)
                .Cast<IWantToBeNotifiedWhenMainViewHasClosed>()
                .ToList();

            if (amCurrentlyWaitingForHiddenViews)
            {
                return CloseStatus.CancelClosingWindow;
            }

            var res = viewNavigator.TryCloseAll();
            var canClose = res.Item1;
            var viewsThatPreventClosing = res.Item2;
            var reasonForCannotClose = res.Item3;

            // A forced close with unsent items still finishes the close bookkeeping, but reports
            // PrescriptionsNotSent to the caller.
            if (!UserCanCancelClose && reasonForCannotClose != null && reasonForCannotClose.Contains(I18NProperties.Instance.S00PopupPatientHasUnsentItems))
            {
                MainWindowHasClosed();
                return CloseStatus.PrescriptionsNotSent;
            }

            // This branch handles the first user close that named views block. If the
            // sign-and-send view is among them, the close is cancelled with PrescriptionsNotSent.
            // Otherwise a progress dialog stays up while a background thread polls, and then Close
            // is called again; on that call haveAlreadyWaitedForHiddenViews skips this branch.
            if (UserCanCancelClose && !haveAlreadyWaitedForHiddenViews && !canClose && viewsThatPreventClosing != null && viewsThatPreventClosing.Any())
            {
                // Matched against the names from TryCloseAll by the type's full name.
                var viewNameOfS22ReceptView = typeof(S22SignAndSendPrescriptionView).ToString();

                if(viewsThatPreventClosing.Contains(viewNameOfS22ReceptView))
                {
                    return CloseStatus.PrescriptionsNotSent;
                }

                amCurrentlyWaitingForHiddenViews = true;
                progressPresenter.ShowProgressDialogAndDoNothing(I18NProperties.Instance.AppPleaseWaitWhileAppCloses, false);

                // The completion runs whether or not the poll ended with closable views; the
                // second Close re-enters OnClosing and the checks below decide.
                DispatcherHelper.ExecuteOnSeparateThread(CheckCanAllViewsClose, result =>
                {
                    haveAlreadyWaitedForHiddenViews = true;
                    amCurrentlyWaitingForHiddenViews = false;
                    progressPresenter.CloseProgressDialog();
                    GetCurrentMainWindow()?.Close();
                });

                return CloseStatus.CancelClosingWindow;
            }

            // Cleared so that a later close attempt waits for hidden views again.
            haveAlreadyWaitedForHiddenViews = false;
            var haveVisibleViewsForceCloseHiddenViews = false;

            if (UserCanCancelClose && !canClose)
            {
                if (viewsThatPreventClosing != null && viewsThatPreventClosing.Any())
                {
                    // The names are logged with a timestamp and shown in the message; choosing the
                    // second button (index 1) force-closes hidden views with unsaved data and lets
                    // this close go ahead.
                    var viewNamesSeparatedByNewline = string.Join(Environment.NewLine, viewsThatPreventClosing);
                    MvvmHelpers.LogHiddenWindowsThatPreventClosing(clock.Now + Environment.NewLine + viewNamesSeparatedByNewline + Environment.NewLine);
                    var options = MessageBoxButtons.Create(I18NProperties.Instance.UiOkButton, I18NProperties.Instance.UiForceClosingOfHiddenViews).DefaultButtonIndexIs(0);
                    if (msgBox.ShowQuestion(I18NProperties.Instance.AppCannotCloseMessage, viewNamesSeparatedByNewline, options) == 1)
                    {
                        viewNavigator.ForceCloseOnHiddenViewsWithUnsavedData();
                        haveVisibleViewsForceCloseHiddenViews = true;
                    }
                }
                else if(!string.IsNullOrEmpty(reasonForCannotClose))
                {
                    // With no blocking views but a reason text, the prompts run later on the
                    // dispatcher, and this call returns CancelClosingWindow. If the user confirms,
                    // the deferred action closes everything itself.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // When AllowExitWhileSending is true, neither confirmation prompt is
                        // shown.
                        var checkConfirmationOnExitWhileSending =
                            !configurationService.AllowExitWhileSending();
                        var haveNotDoneMedicineReview =
                            reasonForCannotClose.Contains(I18NProperties.Instance
                                .S100NoMedicineReviewDone);
                        // The medicine-review line is removed from the reason in both its bulleted
                        // and plain forms, because the planner below handles it instead. For
                        // example, '- R\n- Y\n', where R is that text, becomes '- Y\n'.
                        if (haveNotDoneMedicineReview)
                        {
                            reasonForCannotClose = reasonForCannotClose.Replace(
                                $"- {I18NProperties.Instance.S100NoMedicineReviewDone}\n",
                                string.Empty);
                            reasonForCannotClose = reasonForCannotClose.Replace(
                                $"{I18NProperties.Instance.S100NoMedicineReviewDone}\n",
                                string.Empty);
                        }
                        var doClose = true;

                        if (checkConfirmationOnExitWhileSending)
                        {
                            if (reasonForCannotClose.Contains(I18NProperties.Instance
                                .S00PopupPatientHasUnsentItems))
                            {
                                // doClose is true when the second button, UiNo, is chosen; the
                                // unsent-items line is then removed so the general prompt does not
                                // repeat it.
                                doClose = msgBox.ShowWarningWithQuestion(
                                    I18NProperties.Instance.S00PopupPatientHasUnsentItemsDialogTitle,
                                    I18NProperties.Instance.S00PopupPatientHasUnsentItemsTitle,
                                    I18NProperties.Instance.S00PopupPatientHasUnsentItemsMessage,
                                    I18NProperties.Instance.S00PopupPatientHasUnsentItemsQuestion,
                                    MessageBoxButtons.Create(I18NProperties.Instance.UiYes,
                                        I18NProperties.Instance.UiNo)) == 1;
                                reasonForCannotClose = reasonForCannotClose.Replace(
                                    $"- {I18NProperties.Instance.S00PopupPatientHasUnsentItems}\n",
                                    string.Empty);
                            }

                            if (doClose && !string.IsNullOrEmpty(reasonForCannotClose))
                            {
                                var reason = reasonForCannotClose;
                                // Here the first button, UiYes (index 0), confirms closing despite
                                // the remaining reasons.
                                doClose = msgBox.ShowQuestion(I18NProperties.Instance.UiCloseAppConfirm, reason,
                                                I18NProperties.Instance.UiCloseAppAnyway,
                                                MessageBoxButtons.Create(I18NProperties.Instance.UiYes,
                                                    I18NProperties.Instance.UiNo)) == 0;
                            }


                        }

                        if (doClose && haveNotDoneMedicineReview)
                        {
                            // Only users allowed to register medication reviews see the planner,
                            // and its return value decides the close; for other users the close
                            // goes ahead without it.
                            if (checkUserPrivilege.CanRegisterMedicationReview(viewNavigator.CurrentContext?.User))
                            {
                                doClose = medReviewPresenter.ShowMedicationReviewPlanner(viewNavigator.CurrentContext.LastMedicationReviewDateTime,
                                    viewNavigator.CurrentContext.Patient.PlannedMedicationReview);
                            }
                        }

                        if (doClose)
                        {
                            try
                            {
                                // The flag makes the Closing event raised by mainWindow.Close take
                                // the shortcut at the top of CloseWindow; finally resets it even
                                // if closing throws.
                                closingMainWindow = true;
                                viewNavigator.CloseAll();
                                mainWindow.Close();
                            }
                            finally
                            {
                                closingMainWindow = false;
                            }
                        }
                    }));
                }
            }

            // The close counts as done when TryCloseAll allowed it or when the user force-closed
            // hidden views.
            var actuallyClose = canClose || haveVisibleViewsForceCloseHiddenViews;

            // checking for UserCanCancelClose = false is to prevent window from staying open when
            // window has been closed from sign dialog (completing prescription sending)
            if(!UserCanCancelClose || actuallyClose)
            {
                MainWindowHasClosed();
            }

            return actuallyClose ? CloseStatus.SuccessfulyClosedWindow : CloseStatus.CancelClosingWindow;
        }

        /// <summary>
        /// Polls on the UI thread until no hidden view prevents closing or 10000 ms have passed; it
        /// runs on a separate thread so the UI thread is free between polls.
        /// </summary>
        private void CheckCanAllViewsClose()
        {
            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            bool canClose;
            do
            {
                canClose = DispatcherHelper.ExecuteSyncOnUiThreadAndReturnValue(() => !viewNavigator.AreHiddenViewsPreventingClose());
            } while (!canClose && sw.ElapsedMilliseconds < 10000);
            sw.Stop();
        }

        /// <summary>
        /// Clears the window reference and detaches its handlers, so the next ShowMainWindow builds
        /// a new window; the patient list is copied for the inbox callback before it is cleared.
        /// </summary>
        private void MainWindowHasClosed()
        {
            if (configurationService.ClipboardClearingEnabled)
            {
                Clipboard.Clear();
            }

            // Notification needs the current context, so it is skipped when there is none.
            if (viewNavigator.CurrentContext != null)
            {
                var viewModels = serviceLocator.GetAll<IWantToBeNotifiedWhenMainViewHasClosed>().Union(openViewsThatNeedToBeNotified);
                foreach (var vm in viewModels)
                {
                    vm.RunAction(viewNavigator.CurrentContext);
                }
            }

            openViewsThatNeedToBeNotified = null;
            viewNavigator.ClearContext();

            if (mainWindow != null)
            {
                mainWindow.Closing -= OnClosing;
                mainWindow.StateChanged -= OnStateChanged;
                mainWindow = null;
            }

            var sw = StartLog();

            switch (callbackOnClose.CallbackType)
            {
                case CallbackType.CallbackCloseInbox:
                    epjCallback.StartInboxCallback(callbackOnClose, new List<string>(allPatientsOpenedInCurrentSession));
                    break;
                case CallbackType.CallbackClosePatient:
                    epjCallback.StartPasientCallback(callbackOnClose);
                    break;
                case CallbackType.CallBackCloseCave:
                    epjCallback.StartCaveCallback(callbackOnClose);
                    break;
            }
            allPatientsOpenedInCurrentSession.Clear();
            StopLog(sw);
        }

        /// <summary>
        /// Returns null for NoCallback and CallbackOnlyRequestedThroughApi, so those are neither
        /// timed nor logged; neither type matches a case in the callback switch either.
        /// </summary>
        private System.Diagnostics.Stopwatch StartLog()
        {
            if (callbackOnClose.CallbackType != CallbackType.NoCallback && callbackOnClose.CallbackType != CallbackType.CallbackOnlyRequestedThroughApi)
            {
                var sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                logger.Trace(new StartCallbackCall(callbackOnClose.CallbackType.ToString()));
                return sw;
            }
            return null;
        }

        /// <summary>
        /// Logs the elapsed time only when StartLog returned a stopwatch.
        /// </summary>
        private void StopLog(System.Diagnostics.Stopwatch sw)
        {
            if (sw != null)
            {
                logger.Trace(new EndCallbackCall(callbackOnClose.CallbackType.ToString(), sw.Elapsed));
                sw.Stop();
            }
        }

    }
}
