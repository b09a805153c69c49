/*
 * Code-behind for the main window: it applies the global window settings, reroutes access-key
 * handling to window level, and on load sizes and centres the window for the screen it is on. If
 * the screen is too small even for the chosen size, the window is maximized instead.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.Framework;

namespace FM.Client.App
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            Components.GlobalApplicationSettings.ConfigureWindow(this);
            AccessKeyManager.AddAccessKeyPressedHandler(this, AccessKeyPressed);
            Loaded += WindowLoaded;
        }

        /// <summary>
        /// An access key pressed without Alt and with no scope is swallowed with no target; every
        /// other access key is scoped to this window.
        /// </summary>
        private void AccessKeyPressed(object sender, AccessKeyPressedEventArgs e)
        {
            if (!e.Handled && e.Scope == null && (Keyboard.Modifiers & ModifierKeys.Alt) != ModifierKeys.Alt)
            {
                e.Target = null;
                e.Handled = true;
            }
            else // Force processing on window level instead of RibbonWindow to fix RIB-572
            {
                e.Scope = this;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs only when the window's main element has a MainViewModel as DataContext.
        /// </summary>
        private void WindowLoaded(object sender, RoutedEventArgs args) {
            if(!(sender is MainWindow mainWindow)) return;
            if(!(mainWindow.main?.DataContext is MainViewModel)) return;

            // Check screen resolution and adjust window to resolution
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            System.Windows.PresentationSource source = System.Windows.PresentationSource.FromVisual(this);
            // TransformFromDevice.M11 converts device pixels to device-independent units and falls
            // back to 1 when there is no presentation source. For example, at 150% scaling it is
            // about 0.667, so a working area 1920 pixels wide becomes 1280 units.
            double scale = source?.CompositionTarget?.TransformFromDevice.M11 ?? 1.0d;

            var workingArea = screen.WorkingArea;

            int screenWidth = (int)Math.Floor(workingArea.Width * scale);
            int screenHeight = (int)Math.Floor(workingArea.Height * scale);

            // Each dimension uses the target size when the screen reaches it, and the minimum
            // supported size otherwise.
            this.Height = screenHeight < MainViewModel.TargetHeight ? MainViewModel.MinimumSupportedHeight : MainViewModel.TargetHeight;
            this.Width = screenWidth < MainViewModel.TargetWidth ? MainViewModel.MinimumSupportedWidth : MainViewModel.TargetWidth;
            var leftOffset = workingArea.Left * scale;
            var topOffset = workingArea.Top * scale;
            // Centred within the working area: a 1280-unit screen, a 1000-unit window and a left
            // offset of 0 give Left 140.
            var targetLeft = (screenWidth - this.Width) / 2 + leftOffset;
            var targetTop = (screenHeight - this.Height) / 2 + topOffset;

            //Maximize instead of default size if screen is too small
            if (screenWidth < this.Width || screenHeight < this.Height) {
                this.Left = leftOffset;
                this.Top = topOffset;
                mainWindow.WindowState = WindowState.Maximized;
            }
            else {
                this.Left = targetLeft;
                this.Top = targetTop;
            }
        }
    }
}
