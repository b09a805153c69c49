using FM.Client.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace FM.Client.View
{
    public partial class S23CreateDeliveryRequestView : UserControl
    {
        /// <summary>
        /// Sets up the delivery request form: multiline comments entry, initial focus, and a focus
        /// callback for the view model.
        /// </summary>
        public S23CreateDeliveryRequestView()
        {
            InitializeComponent();
            // Makes the comments combo box the logical focus within this control.
            FocusManager.SetFocusedElement(this, CommentsComboBox);
            CommentsComboBox.Loaded += (s, e) =>
                                       {
                                           // The editable text box comes from the combo box
                                           // template, so it can only be found after Loaded; it is
                                           // made multiline (at least 3 lines, Enter and Tab
                                           // accepted, wrapped, at most 500 wide).
                                           if (CommentsComboBox.Template.FindName("PART_EditableTextBox", CommentsComboBox) is TextBox tb)
                                           {
                                               tb.MinLines            = 3;
                                               tb.AcceptsReturn       = true;
                                               tb.AcceptsTab          = true;
                                               tb.TextWrapping        = TextWrapping.Wrap;
                                               tb.MaxWidth            =  500;
                                           }
                                       };
            if (DataContext is S23CreateDeliveryRequestViewModel viewModel)
            {
                // Lets the view model move focus by index through UpdateFocus.
                viewModel.FocusUpdated = UpdateFocus;
            }
        }

        /// <summary>
        /// Index 1 focuses the dispensing agent search box, index 2 the receiver box with its text
        /// selected; any other index does nothing.
        /// </summary>
        private void UpdateFocus(int index)
        {
            if (index == 1)
            {
                // Queued at SystemIdle so focus moves only after the dispatcher has finished
                // higher-priority pending work.
                Dispatcher.BeginInvoke(new Action(() => DispensingAgentSearchTextBox.Focus()), DispatcherPriority.SystemIdle);
            }

            if (index == 2)
            {
                Dispatcher.BeginInvoke(new Action(() => ReceiverOrContactPersonTextBox.Focus()), DispatcherPriority.SystemIdle);
                // Queued after the Focus call at the same priority, so it runs after it and
                // selects the text in the now-focused box.
                Dispatcher.BeginInvoke(new Action(() => ReceiverOrContactPersonTextBox.SelectAll()), DispatcherPriority.SystemIdle);
            }
        }
    }
}
