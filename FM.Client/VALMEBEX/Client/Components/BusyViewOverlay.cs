/*
 * Shows a WPF overlay above a target view and, while IsBusy is true, makes it visible and
 * hit-testable and gives it keyboard focus so input cannot reach the view beneath. Setting IsBusy
 * drives everything: the change callback updates opacity, hit testing and ComputedVisibility, then
 * moves focus between the overlay and the view's saved focused element. If the control is not yet
 * loaded, the focus move waits for its Loaded event. Focus moves only when a parent window is
 * found and the target's DataContext is an IViewModel whose IsViewActive is true.
 */
using FM.Client.Framework;
namespace VALMEBEX.Client.Components
{
    using VALMEBEX.Client.Framework;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class BusyViewOverlay : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(BusyViewOverlay),
            new FrameworkPropertyMetadata(
                default(bool),
                FrameworkPropertyMetadataOptions.None,
                OnIsBusyChanged));

        public static readonly DependencyProperty TargetViewProperty = DependencyProperty.Register(nameof(TargetView), typeof(UIElement), typeof(BusyViewOverlay),
            new FrameworkPropertyMetadata(
                default(UIElement),
                FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// Starts Hidden and only mirrors IsBusy; the overlay itself never reads it.
        /// </summary>
        public static readonly DependencyProperty ComputedVisibilityProperty = DependencyProperty.Register(nameof(ComputedVisibility), typeof(Visibility), typeof(BusyViewOverlay),
            new FrameworkPropertyMetadata(
                Visibility.Hidden,
                FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// Looked up once from TargetView, then reused on later focus moves.
        /// </summary>
        private Window mainWindow;

        public bool IsBusy
        {
            get { return (bool)this.GetValue(IsBusyProperty); }
            set { this.SetValue(IsBusyProperty, value); }
        }

        public UIElement TargetView
        {
            get { return (UIElement)this.GetValue(TargetViewProperty); }
            set { this.SetValue(TargetViewProperty, value); }
        }

        public Visibility ComputedVisibility
        {
            get { return (Visibility)this.GetValue(ComputedVisibilityProperty); }
            set { this.SetValue(ComputedVisibilityProperty, value); }
        }

        private static void OnIsBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == e.OldValue) return;

            var busyOverlay = (BusyViewOverlay)d;
            busyOverlay.OnIsBusyChanged();
        }

        public BusyViewOverlay()
        {
            // Starts invisible and click-through; it can take focus without a focus visual, and
            // cycling tab navigation keeps Tab and Ctrl+Tab inside the overlay while it holds
            // focus.
            IsHitTestVisible = false;
            Opacity = 0d;
            IsTabStop = true;
            Focusable = true;
            FocusVisualStyle = null;
            KeyboardNavigation.SetTabNavigation(this, KeyboardNavigationMode.Cycle);
            KeyboardNavigation.SetControlTabNavigation(this, KeyboardNavigationMode.Cycle);
            KeyboardNavigation.SetAcceptsReturn(this, true);
        }

        private void OnIsBusyChanged()
        {
            IsHitTestVisible = IsBusy;
            Opacity = IsBusy ? 1d : 0d;
            ComputedVisibility = IsBusy ? Visibility.Visible : Visibility.Hidden;

            // Subscribed on every change and removed at the end of ShuffleFocus, so an already
            // loaded control runs it at once and unsubscribes, while an unloaded one runs it once
            // on Loaded.
            Loaded += ShuffleFocus;

            if (IsLoaded)
                ShuffleFocus(this, null);
        }

        private void ShuffleFocus(object sender, RoutedEventArgs e)
        {
            if (TargetView != null)
            {
                mainWindow = mainWindow ?? ViewNavigator.FindParentWindow(TargetView);

                var viewModel = ((FrameworkElement)TargetView).DataContext as IViewModel;
                if (mainWindow != null && viewModel != null && viewModel.IsViewActive)
                {
                    if (IsBusy)
                    {
                        System.Console.WriteLine("BVO: Focusing element: " + this);
                        // Stores the window's currently focused element as TargetView's focused
                        // element, so it can be restored when busy ends, before the overlay takes
                        // focus.
                        FocusManager.SetFocusedElement(TargetView, FocusManager.GetFocusedElement(mainWindow));
                        FocusManager.SetFocusedElement(mainWindow, this);
                        Keyboard.Focus(mainWindow);
                    }
                    else
                    {
                        System.Console.WriteLine("BVO: Focusing element: " + FocusManager.GetFocusedElement(TargetView));
                        // Hands focus back to the element saved when busy began.
                        FocusManager.SetFocusedElement(mainWindow, FocusManager.GetFocusedElement(TargetView));
                        Keyboard.Focus(mainWindow);
                    }
                }
            }

            Loaded -= ShuffleFocus;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // While busy, every key press reaching here is marked handled, and the base handler is
            // not called.
            e.Handled = IsBusy;
        }
    }
}
