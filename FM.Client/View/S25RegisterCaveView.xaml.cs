/*
 * Code-behind that builds the markup and records SearchText as the view's logical focused element.
 * It also keeps a history toggle button's tooltip in step with its state: the checked state shows
 * the collapse text, and any other state shows the expand text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.Components;
using FM.Client.ViewModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using UserControl = System.Windows.Controls.UserControl;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S25RegisterCaveView.xaml
    /// </summary>
    public partial class S25RegisterCaveView : UserControl
    {
        public S25RegisterCaveView()
        {
            InitializeComponent();
            FocusManager.SetFocusedElement(this, SearchText);
        }

        private void ShowDetailsClicked(object sender, RoutedEventArgs e)
        {
            var toggleButton = sender as System.Windows.Controls.Primitives.ToggleButton;
            if (toggleButton != null)
            {
                // IsChecked is a nullable bool, so an indeterminate (null) state counts as
                // unchecked and gets the expand tooltip.
                if (toggleButton.IsChecked.HasValue && toggleButton.IsChecked.Value)
                {
                    toggleButton.ToolTip = I18NProperties.Instance.S25CollapseHistoryTooltip;
                } else
                {
                    toggleButton.ToolTip = I18NProperties.Instance.S25ExpandHistoryTooltip;
                }
            }
        }
    }
}
