using System;
using System.Collections.Generic;

namespace FM.Client.Framework
{
    /// <summary>
    /// The view a virtual journal opens with; DefaultView leaves the choice to the journal.
    /// </summary>
    public enum InitialViews
    {
        Lib,
        Cave,
        DefaultView
    };

    public interface IViewNavigator
    {
        /// <summary>
        /// Raised when the current view changes; CurrentContextChanged is raised when the context
        /// changes.
        /// </summary>
        event EventHandler CurrentChanged;
        event EventHandler CurrentContextChanged;
        ViewAndViewModel Current { get; }
        IContext CurrentContext { get; }
        /// <summary>
        /// Drops the current context.
        /// </summary>
        void ClearContext();

        IEnumerable<ViewAndViewModel> Popups { get; }
        IEnumerable<ViewAndViewModel> AllViews { get; }
        
        /// <summary>
        /// initAction runs before the view is shown and onClose when it closes; preventCloseOnStart
        /// stops an immediate close while the view opens.
        /// </summary>
        void NavigateTo<T>(ViewAndViewModel<T> viewAndViewModel, Action<T> initAction = null, Action<T> onClose=null, bool preventCloseOnStart = false) where T : ViewModelBase<T>;
        /// <summary>
        /// Hidden views stay open and keep their state; Show makes them visible again.
        /// </summary>
        void Close<T>(T viewModelModel) where T : ViewModelBase<T>;
        void CloseAll();
        void Hide<T>(T viewModel) where T : ViewModelBase<T>;
        void Show<T>(T viewModel) where T : ViewModelBase<T>;
        /// <summary>
        /// Closes hidden views even if they hold unsaved data, so any edits in them are lost.
        /// </summary>
        void ForceCloseOnHiddenViewsWithUnsavedData();

        /// <summary>
        /// Function used to close all views. Will never close
        /// if canClose is false. Use after calling CanClose().
        /// <see cref="NavigateFromView.Close"/>
        /// </summary>
        Tuple<bool, IList<string>, string> TryCloseAll();

        /// <summary>
        /// True when hidden views would block closing, for example because of unsaved data.
        /// </summary>
        bool AreHiddenViewsPreventingClose();
        
        /// <summary>
        /// <list type="table">
        /// <item>
        /// <description>Item 1</description>
        /// <description>If false, the context change request must be aborted</description>
        /// </item>
        /// <item>
        /// <description>Item 2</description>
        /// <description>Empty list if all other views agree that the context change can occurs. I.e. bestemmer/oppsumering should won't be closed, or main edit windows won't be closed.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="context"></param>
        /// <param name="confirmViewClosing"></param>
        /// <returns></returns>
        Tuple<bool, IList<string>> TryChangeContext(IContext context, bool confirmViewClosing = true);

        /// <summary>
        /// With preventAllNotifications set, the change runs without showing messages to the user.
        /// </summary>
        Tuple<bool, IList<string>> TryChangeContext(IContext context, bool confirmViewClosing, bool preventAllNotifications);
        
        /// <summary>
        /// True only when the view for this view model is shown and not hidden.
        /// </summary>
        bool IsViewVisible<T>(T viewModel) where T : ViewModelBase<T>;
    }
}
