/*
 * Code-behind for the main view that ties the MainViewModel, taken from the DataContext set in
 * XAML, to the view's lifecycle and input. The constructor registers the view model's handlers and
 * hooks Unloaded and the EditUserInfo button. Unloading undoes all three, including its own
 * subscription, so it runs once. F1 pressed without modifiers asks the view model for context
 * help. A title-bar text block gets its full text as a tooltip when the rendered text is wider
 * than its MaxWidth.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    public partial class MainView
    {
        private readonly MainViewModel vm;

        public MainView()
        {
            InitializeComponent();

            // The DataContext must already be set by the XAML loaded in InitializeComponent. If it
            // is not a MainViewModel, nothing is wired and vm stays null for the view's lifetime.
            vm = DataContext as MainViewModel;
            if (vm != null)
            {
                vm.RegisterEventHandlers();
                Unloaded += MainViewUnload;
                EditUserInfo.Click += EditUserInfoClickHandler;
            }
        }

        private void MainViewUnload(object obj, System.Windows.RoutedEventArgs arg)
        {
            vm?.UnregisterEventHandlers();
            EditUserInfo.Click -= EditUserInfoClickHandler;
            Unloaded -= MainViewUnload;
        }

        private void EditUserInfoClickHandler(object obj, System.Windows.RoutedEventArgs arg)
        {
            vm?.EditUserInfo();
        }

        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            var viewModel = DataContext as MainViewModel;
            if (viewModel != null)
            {
                // Keyboard.Modifiers == 0 means no Ctrl, Alt, Shift or Windows key is held. A
                // key-up that a child already handled is skipped.
                if (e.Key.Equals(Key.F1) && Keyboard.Modifiers == 0 && !e.Handled)
                {
                    viewModel.ShowContextSensitiveHelp();
                    e.Handled = true;
                }
            }
            // The base handler runs whether or not F1 was handled here.
            base.OnPreviewKeyUp(e);
        }

        private void onTitlebarTextInitialized(object sender, EventArgs e)
        {
            var textblock = sender as TextBlock;
            // An infinite MaxWidth means there is no limit, so no measuring is needed.
            if (textblock != null && !double.IsInfinity(textblock.MaxWidth))
            {
                var myTypeface = new Typeface(textblock.FontFamily, textblock.FontStyle, textblock.FontWeight, textblock.FontStretch);
                // Measures the text as it renders with the block's own font settings. For example,
                // with MaxWidth 200, text 240 wide gets a tooltip and text 180 wide does not.
                var formattedText = new FormattedText(textblock.Text, Thread.CurrentThread.CurrentCulture, textblock.FlowDirection, myTypeface, textblock.FontSize, textblock.Foreground);
                if (formattedText.Width > textblock.MaxWidth)
                {
                    textblock.ToolTip = textblock.Text;
                }
            }
        }
    }
}
