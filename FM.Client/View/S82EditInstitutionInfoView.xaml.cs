/*
 * Connects the view to its view model. The constructor takes the view model from DataContext and
 * subscribes to two of its events. A pair of focus handlers tracks which hyperlink URL text box is
 * active, so that macros can be inserted at its caret. Typing and paste handlers limit some text
 * boxes to text that ValidationHelper accepts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using VALMEBEX.Client.View.HelperClasses;

namespace FM.Client.View
{
    /// <summary>
    /// Logic view for S82EditInstitutionInfoView
    /// </summary>
    public partial class S82EditInstitutionInfoView
    {
        /// <summary>
        /// Set while a URL text box has focus and cleared when it loses focus; OnAddHyperlinkMacro
        /// does nothing while it is null.
        /// </summary>
        TextBox currentTextbox;
        readonly S82EditInstitutionInfoViewModel viewModel;

        public S82EditInstitutionInfoView()
        {
            InitializeComponent();
            // If DataContext is not an S82EditInstitutionInfoViewModel, viewModel stays null and
            // no events are subscribed, which is why the focus handlers check it.
            viewModel = DataContext as S82EditInstitutionInfoViewModel;

            if (viewModel != null)
            {
                viewModel.AddHyperlinkMacro += new Action<string>(OnAddHyperlinkMacro);
                viewModel.NewHyperlinkAdded += new Action(OnNewHyperlinkAdded);
                viewModel.TestRf = testRf.DataContext as ITestRf;
            }
        }

        void OnNewHyperlinkAdded()
        {
            // Any edit in progress is cancelled first, so the grid can move to the new item's
            // first column and open it for editing.
            HyperlinkList.CancelEdit();
            HyperlinkList.CurrentColumn = HyperlinkList.Columns[0];
            HyperlinkList.CurrentItem = viewModel.SelectedHyperlink;
            HyperlinkList.BeginEdit();
        }

        void OnAddHyperlinkMacro(string macro)
        {
            if (currentTextbox == null)
                return;

            // The caret is read before the text changes: with caret 4, no selection and a
            // 3-character macro, the caret ends at 7, just after the macro.
            var selectedIndex = currentTextbox.CaretIndex;
            if (!string.IsNullOrEmpty(currentTextbox.SelectedText))
            {
                currentTextbox.SelectedText = macro;
            }
            else
            {
                currentTextbox.Text = currentTextbox.Text.Insert(currentTextbox.CaretIndex, macro);
            }

            currentTextbox.CaretIndex = selectedIndex + macro.Length;
            currentTextbox.SelectionLength = 0;
        }

        void HyperlinkUrlTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            if (viewModel != null)
            {
                // CanAddQuickPart is true only while a URL text box holds focus.
                viewModel.CanAddQuickPart = true;
            }
            currentTextbox = e.Source as TextBox;
        }

        void HyperlinkUrlTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (viewModel != null)
            {
                viewModel.CanAddQuickPart = false;
            }
            currentTextbox = null;
        }

        void NewHyperlinkAdded(object sender, EventArgs e)
        {
            (sender as TextBox).Focus();
        }

        private void PositiveIntegerTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejected input is marked handled so it never reaches the text box.
            e.Handled = !ValidationHelper.IsTextAllowed(e.Text);
        }

        private void PositiveIntegerTextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // Pasted data that is not a string is always cancelled; a string is kept only if
            // ValidationHelper allows the whole text.
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!ValidationHelper.IsTextAllowed(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }
    }
}
