/*
 * Keeps the open views as a stack of entries, newest on top, and derives from it the current page
 * (Current), the visible popups (Popups) and every visible view (AllViews). NavigateTo pushes an
 * entry after wiring smart card registration, selected-medication tracking and the blocked-updates
 * flag, and Close removes an entry and undoes that wiring. Every change raises CurrentChanged. Its
 * two handlers copy the top view's selected medication into the context and move keyboard focus to
 * the new top view once it has loaded. Changing the context and closing all views first ask each
 * entry through CanContextChange, and go ahead only when no entry objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using FM.Client.Model.SmartCard;
using VALMEBEX.Client.ViewModel;
using VALMEBEX.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Client.Framework;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using FM.Client.ViewModel;
namespace VALMEBEX.Client.Framework
{
public class ViewNavigator : IViewNavigator
{
    /// <summary>
    /// Source of the IsBlocked flag that is copied into view models implementing
    /// IAllUpdateBlockAware, both on push and on each IsBlockedChanged event.
    /// </summary>
    private readonly IBlockAllUpdates blockAllUpdates;
    private readonly ISystemNotification systemNotification;
    private readonly FM.Common.Framework.IServiceLocator serviceLocator;
    private readonly ISmartCardManager smartCardManager;
    /// <summary>
    /// Backing field of CurrentContext. ClearContext writes it directly, so that reset raises no
    /// CurrentContextChanged.
    /// </summary>
    private IContext currentContext;
    /// <summary>
    /// Window found from the first view shown inside one, kept until ClearContext resets it. While
    /// it is null, NavigateTo closes an S45MessageBoxViewModel at once unless preventClosingOnStart
    /// is set.
    /// </summary>
    private Window mainWindow;
    /// <summary>
    /// Top view seen by the previous CurrentChanged, so the window's focused element can be
    /// recorded on it before focus moves to the next view.
    /// </summary>
    private FrameworkElement currentView;
    public IContext CurrentContext
    {
        get
        {
            return currentContext;
        }

        private set
        {
            currentContext = value;
            // Raised with null arguments on every assignment, even when the same context is set
            // again.
            RaiseCurrentContextChanged(null);
        }
    }

    public event EventHandler CurrentChanged;

    public event EventHandler CurrentContextChanged;

    private void RaiseCurrentChanged(EventArgs e)
    {
        this.CurrentChanged?.Invoke(this, e);
    }

    private void RaiseCurrentContextChanged(EventArgs e)
    {
        this.CurrentContextChanged?.Invoke(this, e);
    }

    /// <summary>
    /// The top of the stack is the newest entry, and enumeration runs top first. Close replaces
    /// this field with a new stack rather than changing it, so loops that may close entries iterate
    /// over a copy and check Contains.
    /// </summary>
    private Stack<Entry> stack = new Stack<Entry>();

    public ViewNavigator(IBlockAllUpdates blockAllUpdates, ISystemNotification systemNotification, FM.Common.Framework.IServiceLocator serviceLocator, ISmartCardManager smartCardManager)
    {
        this.blockAllUpdates = blockAllUpdates;
        this.systemNotification = systemNotification;
        this.serviceLocator = serviceLocator;
        this.smartCardManager = smartCardManager;

        // Handlers run in the order they were added, so the context's selected medication is
        // updated before focus is moved.
        blockAllUpdates.IsBlockedChanged += UpdateAllUpdatesBlocked;
        CurrentChanged += UpdateSelectedMedication;
        CurrentChanged += CurrentViewChanged;
    }

    ~ViewNavigator()
    {
        blockAllUpdates.IsBlockedChanged -= UpdateAllUpdatesBlocked;
    }

    /// <summary>
    /// Serves both as a CurrentChanged handler, where plain EventArgs always pass the filter, and
    /// as a PropertyChanged handler, where only a SelectedMedication change passes. It reads the
    /// topmost visible entry, popup or not, and copies its SelectedMedication into the context, or
    /// null if that view model does not control it.
    /// </summary>
    private void UpdateSelectedMedication(object sender, EventArgs e)
    {
        var propertyChangedEventArgs = e as PropertyChangedEventArgs;
        if (propertyChangedEventArgs != null && propertyChangedEventArgs.PropertyName != "SelectedMedication")
        {
            return;
        }

        if (CurrentContext != null)
        {
            var currentViewAndViewModel = AllViews.FirstOrDefault();
            if (currentViewAndViewModel?.UntypedViewModel is IControlSelectedMedicationInContext)
            {
                CurrentContext.SelectedMedication = ((IControlSelectedMedicationInContext)currentViewAndViewModel.UntypedViewModel).SelectedMedication;
            }
            else
            {
                CurrentContext.SelectedMedication = null;
            }
        }
    }

    private void UpdateAllUpdatesBlocked(object sender, BlockAllUpdatesArgs e)
    {
        // Works on a snapshot of the entries, and Contains skips any entry that a handler closed
        // while the loop runs.
        var currentEntries = stack.ToList();
        foreach (var entry in currentEntries)
        {
            if (stack.Contains(entry))
            {
                var allUpdateBlockAware = entry.ViewAndViewModel.UntypedViewModel as IAllUpdateBlockAware;
                if (allUpdateBlockAware != null)
                {
                    allUpdateBlockAware.AllUpdatesBlocked = e.IsBlocked;
                }
            }
        }
    }

    /// <summary>
    /// One stack slot. IsPopup is fixed at push from IPopupViewModel, IsHidden is toggled by Hide
    /// and Show, and OnClose is set only when NavigateTo received an onClose callback.
    /// </summary>
    private class Entry
    {
        public bool IsPopup { get; set; }

        public bool IsHidden { get; set; }

        public ViewAndViewModel ViewAndViewModel { get; set; }

        public Action OnClose { get; set; }
    }

    public ViewAndViewModel Current
    {
        get
        {
            // The first match in top-first order is the newest visible non-popup view. The result
            // is null when there is none, for example when only popups are open.
            var currentEntry = stack.Where(item => !item.IsPopup && !item.IsHidden)
                .Select(item => item.ViewAndViewModel).FirstOrDefault();
            return currentEntry;
        }
    }

    public IEnumerable<ViewAndViewModel> Popups
    {
        get
        {
            // Reverse turns top-first order into oldest-first, so the most recently opened visible
            // popup comes last.
            return stack.Where(item => item.IsPopup && !item.IsHidden).Select(item => item.ViewAndViewModel).Reverse();
        }
    }

    public IEnumerable<ViewAndViewModel> AllViews
    {
        get
        {
            // Top-first list of every visible entry, popups included. ToList gives callers a
            // snapshot that later pushes or closes do not change.
            var visibleViews = stack.Where(item => !item.IsHidden).Select(item => item.ViewAndViewModel).ToList();
            return visibleViews;
        }
    }

    /// <summary>
    /// Sets up the view model, then pushes the entry and raises CurrentChanged. This means
    /// initAction and ViewOpened run while the previous view is still Current.
    /// </summary>
    public void NavigateTo<T>(ViewAndViewModel<T> viewAndViewModel, Action<T> initAction = null, Action<T> onClose = null, bool preventClosingOnStart = false) where T : ViewModelBase<T>
    {
        var entry = new Entry { ViewAndViewModel = viewAndViewModel, IsPopup = viewAndViewModel.ViewModel is IPopupViewModel, IsHidden = false };
        // Before any view has been found inside a window, a message box is dropped instead of
        // shown. Close on the unpushed entry leaves the stack unchanged but still raises
        // CurrentChanged, and onClose runs right away.
        if (!preventClosingOnStart && mainWindow == null && viewAndViewModel.ViewModel is S45MessageBoxViewModel)
        {
            Close(entry);
            onClose?.Invoke(viewAndViewModel.ViewModel);
            return;
        }

        if (viewAndViewModel.ViewModel is IHaveDocumentsToSignUsingSmartCard)
        {
            // Close(Entry) undoes the registrations made here, using the same interface checks.
            smartCardManager.Register((viewAndViewModel.ViewModel as IHaveDocumentsToSignUsingSmartCard).SmartCardDocumentSigner);
        }

        if (viewAndViewModel.ViewModel is ISubscribeToAvailableSmartCardList)
        {
            smartCardManager.Register(viewAndViewModel.ViewModel as ISubscribeToAvailableSmartCardList);
        }

        initAction?.Invoke(viewAndViewModel.ViewModel);

        if (onClose != null)
        {
            // Captures the typed view model so Close(Entry) can run the callback without knowing
            // T.
            entry.OnClose = () => onClose(viewAndViewModel.ViewModel);
        }

        if (viewAndViewModel.ViewModel is IControlSelectedMedicationInContext)
        {
            // Lets a later SelectedMedication change on this view model refresh the context.
            // Close(Entry) removes this subscription.
            viewAndViewModel.ViewModel.PropertyChanged += UpdateSelectedMedication;
        }

        if (viewAndViewModel.ViewModel is INotifyViewWhenOpened)
        {
            ((INotifyViewWhenOpened)viewAndViewModel.ViewModel).ViewOpened();
        }

        // The view model missed earlier IsBlockedChanged events, so it receives the current flag
        // before it becomes visible.
        PushAllUpdatesBlockedFlagIfApplicable(viewAndViewModel.ViewModel);

        stack.Push(entry);

        // Raised after the push, so handlers see the new entry at the top.
        RaiseCurrentChanged(new EventArgs());
    }

    private void PushAllUpdatesBlockedFlagIfApplicable<T>(ViewModelBase<T> viewModel) where T : ViewModelBase<T>
    {
        var allUpdateBlockAware = viewModel as IAllUpdateBlockAware;
        if (allUpdateBlockAware != null)
        {
            allUpdateBlockAware.AllUpdatesBlocked = blockAllUpdates.IsBlocked;
        }
    }

    public void Close<T>(T viewModel) where T : ViewModelBase<T>
    {
        if (viewModel == null)
        {
            throw new ArgumentNullException("viewModel");
        }

        // Matches by reference and closes only the topmost match. An unknown view model is
        // ignored.
        var entry = stack.Where(item => item.ViewAndViewModel.UntypedViewModel == viewModel).FirstOrDefault();
        if (entry != null)
        {
            Close(entry);
        }
    }

    private void Close(Entry entry)
    {
        // Stack(IEnumerable) pushes in enumeration order, and enumeration runs top first, so
        // Reverse keeps the order. For top-first A, B, C, closing B enumerates A, C, reverses that
        // to C, A and pushes both, which leaves A on top.
        stack = new Stack<Entry>(stack.Where(item => item != entry).Reverse());

        // Raised before the view model is unregistered and before OnClose runs, so handlers
        // already see the stack without this entry.
        RaiseCurrentChanged(new EventArgs());
        if (entry.ViewAndViewModel.UntypedViewModel is IHaveDocumentsToSignUsingSmartCard)
        {
            smartCardManager.Unregister((entry.ViewAndViewModel.UntypedViewModel as IHaveDocumentsToSignUsingSmartCard).SmartCardDocumentSigner);
        }

        if (entry.ViewAndViewModel.UntypedViewModel is ISubscribeToAvailableSmartCardList)
        {
            smartCardManager.Unregister(entry.ViewAndViewModel.UntypedViewModel as ISubscribeToAvailableSmartCardList);
        }

        if (entry.OnClose != null)
        {
            // Runs after removal, so the callback can navigate to another view without the closed
            // one still being in the stack.
            entry.OnClose();
        }

        // The untyped view model needs its own INotifyPropertyChanged check before the handler
        // added in NavigateTo can be removed.
        if (entry.ViewAndViewModel.UntypedViewModel is IControlSelectedMedicationInContext && entry.ViewAndViewModel.UntypedViewModel is INotifyPropertyChanged)
        {
            ((INotifyPropertyChanged)entry.ViewAndViewModel.UntypedViewModel).PropertyChanged -= UpdateSelectedMedication;
        }
    }

    public void CloseAll()
    {
        // Rereads the replaced stack on each pass and closes from the top. Views that OnClose
        // callbacks push are therefore also closed before the loop ends.
        while (stack.Count > 0)
        {
            var entry = stack.Peek();
            Close(entry);
        }
    }

    public bool AreHiddenViewsPreventingClose()
    {
        // Asks every entry, visible ones too, with the ApplicationClosing reason. Only hidden
        // entries that answer something other than Allow make the result true, and nothing is
        // closed.
        var canContextChangeResponses = stack.ToDictionary(item => item, item => item.ViewAndViewModel.CanContextChange(ContextChangeRequestReason.ApplicationClosing));
        var hiddenEntriesCeasingToExist = stack.Where(entry => canContextChangeResponses[entry].CanChange != CanContextChangeResponseType.Allow && entry.IsHidden).ToList();
        return hiddenEntriesCeasingToExist.Any();
    }

    /// <summary>
    /// Returns success, the names of hidden objecting views, and all objection reasons joined with
    /// a newline after each. The reasons are null when no objector gave one; for example, the
    /// reasons "Unsaved" and an empty one give "Unsaved\n".
    /// </summary>
    public Tuple<bool, IList<string>, string> TryCloseAll()
    {
        var temporaryStack = new Stack<Entry>(stack);
        var canContextChangedInAnyViews = temporaryStack.ToDictionary(item => item, item => item.ViewAndViewModel.CanContextChange(ContextChangeRequestReason.ApplicationClosing));
        // Any answer other than Allow, Warn included, stops the whole close. Visible objectors add
        // their reasons but not their names.
        var entriesCeasingToExist = stack.Where(entry => !(canContextChangedInAnyViews[entry].CanChange == CanContextChangeResponseType.Allow)).ToList();
        if (entriesCeasingToExist.Any())
        {
            var expiredReason = entriesCeasingToExist.Select(entry => canContextChangedInAnyViews[entry]).Aggregate("", (current, canClose) => current + (string.IsNullOrEmpty(canClose.Reason) ? "" : canClose.Reason + "\n"));
            return Tuple.Create(false, (IList<string>)entriesCeasingToExist.Where(view => view.IsHidden).Select(view => view.ViewAndViewModel.View.ToString()).ToList(), expiredReason == "" ? null : expiredReason);
        }

        // Reached only when every entry answered Allow.
        CloseAll();
        return Tuple.Create(true, (IList<string>)null, (string)null);
    }

    /// <summary>
    /// Hidden entries stay in the stack and keep their state, but they drop out of Current, Popups
    /// and AllViews. CurrentChanged is raised only when the flag actually changes.
    /// </summary>
    public void Hide<T>(T viewModel) where T : ViewModelBase<T>
    {
        if (viewModel == null)
        {
            throw new ArgumentNullException("viewModel");
        }

        var entry = stack.Where(item => item.ViewAndViewModel.UntypedViewModel == viewModel).FirstOrDefault();
        if (entry != null && !entry.IsHidden)
        {
            entry.IsHidden = true;

            RaiseCurrentChanged(new EventArgs());
        }
    }

    /// <summary>
    /// Reverses Hide for the topmost entry that holds this view model. Nothing happens if that
    /// entry is not hidden or is not found.
    /// </summary>
    public void Show<T>(T viewModel) where T : ViewModelBase<T>
    {
        if (viewModel == null)
        {
            throw new ArgumentNullException("viewModel");
        }

        var entry = stack.Where(item => item.ViewAndViewModel.UntypedViewModel == viewModel).FirstOrDefault();
        if (entry != null && entry.IsHidden)
        {
            entry.IsHidden = false;
            RaiseCurrentChanged(new EventArgs());
        }
    }

    /// <summary>
    /// Closes each hidden entry that does not allow closing the application, then raises
    /// CurrentChanged once more even when none were closed.
    /// </summary>
    public void ForceCloseOnHiddenViewsWithUnsavedData()
    {
        var entriesCeasingToExist = stack.Where(item => item.IsHidden && !(item.ViewAndViewModel.CanContextChange(ContextChangeRequestReason.ApplicationClosing).CanChange == CanContextChangeResponseType.Allow)).ToList();
        foreach (var entry in entriesCeasingToExist)
        {
            Close(entry);
        }

        RaiseCurrentChanged(new EventArgs());
    }

    public Tuple<bool, IList<string>> TryChangeContext(IContext context, bool confirmViewClosing, bool preventAllNotifications)
    {
        return TryChangeContextAndNotifyIfNeeded(context, confirmViewClosing, preventAllNotifications);
    }

    /// <summary>
    /// Shows notifications unless a caller picks the overload that takes preventAllNotifications.
    /// </summary>
    public Tuple<bool, IList<string>> TryChangeContext(IContext context, bool confirmViewClosing = true)
    {
        return TryChangeContextAndNotifyIfNeeded(context, confirmViewClosing, false);
    }

    /// <summary>
    /// Returns whether the context changed, along with a list of names. The list holds the hidden
    /// objecting views, is empty when a Block answer stopped the change, or holds the single warned
    /// view the user chose to keep.
    /// </summary>
    private Tuple<bool, IList<string>> TryChangeContextAndNotifyIfNeeded(IContext context, bool confirmViewClosing, bool preventAllNotifications)
    {
        var canContextChangeResponses = stack.ToDictionary(item => item, item => item.ViewAndViewModel.CanContextChange(ContextChangeRequestReason.NewContext));
        var hiddenEntriesCeasingToExist = stack.Where(entry => canContextChangeResponses[entry].CanChange != CanContextChangeResponseType.Allow && entry.IsHidden).ToList();
        // Hidden objectors stop the change before any flag is read, even when
        // preventAllNotifications is set.
        if (hiddenEntriesCeasingToExist.Any())
        {
            return Tuple.Create(false, (IList<string>)hiddenEntriesCeasingToExist.Select(view => view.ViewAndViewModel.View.ToString()).ToList());
        }

        // When preventAllNotifications is set, Block and Warn answers from visible entries are
        // ignored and the change goes ahead.
        if (!preventAllNotifications)
        {
            var entriesToBlockChange = stack.Where(entry => canContextChangeResponses[entry].CanChange == CanContextChangeResponseType.Block).Select(entry => entry).ToList();
            var entriesToWarnAbout = stack.Where(entry => canContextChangeResponses[entry].CanChange == CanContextChangeResponseType.Warn).Select(entry => entry).ToList();

            if (confirmViewClosing)
            {
                // A Block answer stops the change before any question is asked.
                if (entriesToBlockChange.Any())
                {
                    return Tuple.Create(false, (IList<string>)new List<string>());
                }

                foreach (var entry in entriesToWarnAbout)
                {
                    var canClose = canContextChangeResponses[entry].Reason;
                    // A Warn answer with an empty reason gets no question and does not stop the
                    // change.
                    if (!string.IsNullOrEmpty(canClose))
                    {
                        var response = serviceLocator.Get<IMessageBoxPresenter>().ShowQuestion(I18NProperties.Instance.UiCloseAppConfirm, string.Format("{0}\n{1}", canClose, I18NProperties.Instance.UiCloseAppAnyway), MessageBoxButtons.Create(I18NProperties.Instance.UiYes, I18NProperties.Instance.UiNo));
                        // A response of 1 is taken as refusal. The first warned view the user
                        // keeps ends the loop, and its name is returned. Entries that answer
                        // Block were already checked before this loop.
                        if (response == 1)
                        {
                            return Tuple.Create(false, (IList<string>)new List<string> { entry.ViewAndViewModel.View.ToString() });
                        }
                    }
                }
            }
            else
            {
                // Without confirmation, all Warn reasons are joined into one notification, which
                // is shown even when a Block answer then stops the change.
                var warning = entriesToWarnAbout.Select(entry => canContextChangeResponses[entry]).Aggregate("", (current, canClose) => current + (string.IsNullOrEmpty(canClose.Reason) ? "" : canClose.Reason + "\n"));
                if (!string.IsNullOrEmpty(warning))
                {
                    systemNotification.ShowNotification(warning, null);
                }

                if (entriesToBlockChange.Any())
                {
                    return Tuple.Create(false, (IList<string>)new List<string>());
                }
            }
        }

        // This is reached only when no hidden entry objects, the user did not cancel any warning,
        // and no blocking entry stopped the change. The setter raises
        // CurrentContextChanged before the view models receive the new context.
        CurrentContext = context;
        // The snapshot plus Contains keeps the loop valid if a context assignment closes an entry.
        // The assignment is skipped when the view model already holds this context.
        var currentEntries = stack.ToList();
        foreach (var entry in currentEntries)
        {
            if (stack.Contains(entry))
            {
                var contextAwareViewModel = entry.ViewAndViewModel.UntypedViewModel as IContextAwareViewModel;
                if (contextAwareViewModel != null)
                {
                    if (contextAwareViewModel.UntypedContext != context)
                    {
                        contextAwareViewModel.UntypedContext = context;
                    }
                }
            }
        }

        return Tuple.Create(true, (IList<string>)null);
    }

    /// <summary>
    /// A popup counts as visible, and an unknown view model gives false.
    /// </summary>
    public bool IsViewVisible<T>(T viewModel) where T : ViewModelBase<T>
    {
        if (viewModel == null)
        {
            throw new ArgumentNullException("viewModel");
        }

        var entry = stack.Where(item => item.ViewAndViewModel.UntypedViewModel == viewModel).FirstOrDefault();
        return entry != null && !entry.IsHidden;
    }

    public void ClearContext()
    {
        // The old context drops its listeners before the change to null, whose warnings go to a
        // notification. The fields below are reset and every view is closed even if that change
        // was refused.
        this.currentContext?.ClearEventListeners();
        TryChangeContext(null, false);
        // Clearing the cached window and view makes the next CurrentChanged look them up afresh,
        // and no focus is recorded on a view from before the reset.
        this.mainWindow = null;
        this.currentView = null;
        this.currentContext = null;
        this.CloseAll();
    }

    private void CurrentViewChanged(object sender, EventArgs e)
    {
        // The cast relies on this navigator raising the event, since it passes itself as sender.
        var navigator = (IViewNavigator)sender;

        if (navigator.Current?.View != null)
        {
            // Cached after the first successful lookup. A view not yet inside a window gives null,
            // and the lookup is tried again on a later change.
            this.mainWindow = this.mainWindow ?? ViewNavigator.FindParentWindow(navigator.Current.View);

            if (this.currentView != null && this.mainWindow != null)
            {
                // Records the window's focused element as the logical focus of the view being
                // left. FindElementToFocus reads it back when that view is on top again.
                FocusManager.SetFocusedElement(this.currentView, FocusManager.GetFocusedElement(this.mainWindow));
            }

            // Unlike Current, checked above, the topmost view may be a popup.
            var topmostView = navigator.AllViews.Any() ? navigator.AllViews.First().View as FrameworkElement : null;
            if (topmostView != null)
            {
                RoutedEventHandler loadedHandler = null;
                // Focus is set only once the view is loaded. The handler removes itself after its
                // first run, so it acts once per change.
                loadedHandler = (obj, arg) =>
                {
                    this.mainWindow = this.mainWindow ?? ViewNavigator.FindParentWindow(obj as UIElement);

                    var visibleView = navigator.AllViews.Any() ? navigator.AllViews.First().View as FrameworkElement : null;
                    // Skips focusing if another view has become topmost before this one loaded.
                    if (topmostView == visibleView)
                    {
                        var elementToFocus = FindElementToFocus(topmostView);
                        Console.WriteLine("VMB: Focusing element: " + elementToFocus);
                        FocusManager.SetFocusedElement(this.mainWindow, elementToFocus);
                        Keyboard.Focus(this.mainWindow);
                        var newlyFocusedelement = FocusManager.GetFocusedElement(this.mainWindow);
                        // Focus on the element itself or on any element inside it is accepted.
                        // Anything else means the element did not take focus.
                        if (newlyFocusedelement != elementToFocus && !IsParent(elementToFocus as DependencyObject, newlyFocusedelement as DependencyObject))
                        {
                            // try to find first focusable child
                            elementToFocus = FindFirstFocusableChild(topmostView);
                            Console.WriteLine("VMB: Focusing element: " + elementToFocus);
                            FocusManager.SetFocusedElement(this.mainWindow, elementToFocus);
                        }
                    }

                    topmostView.Loaded -= loadedHandler;
                };

                topmostView.Loaded += loadedHandler;
                // A view that is already loaded raises no Loaded event, so the handler is called
                // directly.
                if (topmostView.IsLoaded)
                {
                    loadedHandler(topmostView, new RoutedEventArgs());
                }
            }

            // Recorded even when null, in which case the next change has no view to save focus on.
            currentView = topmostView;
        }
    }

    /// <summary>
    /// Walks the child's visual ancestors recursively. It returns true for any ancestor, not only
    /// the direct parent, and false when either argument is null or the child equals the parent.
    /// </summary>
    private static bool IsParent(DependencyObject parent, DependencyObject child)
    {
        if ((parent == null) || (child == null))
        {
            return false;
        }

        var childParent = VisualTreeHelper.GetParent(child);

        if (childParent == parent)
        {
            return true;
        }

        return IsParent(parent, childParent);
    }

    /// <summary>
    /// Prefers the view's recorded focused element if it is focusable and enabled, then the first
    /// focusable and enabled descendant, and lastly the view itself.
    /// </summary>
    private static IInputElement FindElementToFocus(UIElement view)
    {
        var focusedElementFromView = FocusManager.GetFocusedElement(view);
        if ((focusedElementFromView == null) || !focusedElementFromView.Focusable || !focusedElementFromView.IsEnabled)
        {
            focusedElementFromView = FindFirstFocusableChild(view);
        }

        return focusedElementFromView ?? view;
    }

    /// <summary>
    /// Searches depth-first in child order and does not test the parent itself. A disabled or
    /// unfocusable element is searched inside, and null means no match.
    /// </summary>
    private static FrameworkElement FindFirstFocusableChild(DependencyObject parent)
    {
        FrameworkElement potentialElement = null;
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent) && potentialElement == null; i++)
        {
            var child = VisualTreeHelper.GetChild(parent, i);
            var childElement = child as FrameworkElement;
            if ((childElement != null) && childElement.Focusable && childElement.IsEnabled)
            {
                potentialElement = childElement;
                break;
            }

            potentialElement = FindFirstFocusableChild(child);
        }

        return potentialElement;
    }

    /// <summary>
    /// Starts at the child's visual parent, so the child itself is never returned. Gives null when
    /// no Window is above it.
    /// </summary>
    public static Window FindParentWindow(DependencyObject child)
    {
        var parentObject = VisualTreeHelper.GetParent(child);

        if (parentObject == null) return null;

        var parentWindow = parentObject as Window;
        return parentWindow ?? FindParentWindow(parentObject);
    }
}
}
