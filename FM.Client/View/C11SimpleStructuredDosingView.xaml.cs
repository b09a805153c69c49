/*
 * Handles input in the StructuredDosing grid. The day-range text boxes show a help popup while
 * they have focus and filter typed and pasted text through ValidationHelper. They select text
 * through deferred dispatcher calls and jump to another box on separator keys. The dose text boxes
 * are limited by IsTextAllowedPositiveNumbers and accept at most one decimal separator for the
 * current culture. Focusing a cell starts editing it, pushes the row's SimpleStructuredDose into
 * the view model captured at construction, and moves focus into that row's FirstDay or LastDay
 * box.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using System.Windows;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using StructureMap;
using VALMEBEX.Client.View.HelperClasses;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for C11SimpleStructuredDosingView.xaml
    /// </summary>
    public partial class C11SimpleStructuredDosingView
    {
        /// <summary>
        /// Captured once after binding, so a later DataContext change does not reach it;
        /// SsdGridCellSetFocus writes the focused row's dose into it.
        /// </summary>
        private readonly C11SimpleStructuredDosingViewModel viewModel;

        /// <summary>
        /// Re-reads DataContext on every access; it is null when DataContext does not implement
        /// IEditSimpleStructuredDosing.
        /// </summary>
        public IEditSimpleStructuredDosing EditSimpleStructuredDosing { get { return DataContext as IEditSimpleStructuredDosing; } }


        public C11SimpleStructuredDosingView()
        {
            InitializeComponent();

            // Binding uses whatever DataContext the view has once InitializeComponent has run, so
            // it must follow that call.
            IViewModelBinder viewModelBinder = ObjectFactory.GetInstance<IViewModelBinder>();
            viewModelBinder.Bind(this, DataContext);
            viewModel = DataContext as C11SimpleStructuredDosingViewModel;

        }

        /// <summary>
        /// Clicking a day-range field opens the help popup, just as focusing one does.
        /// </summary>
        private void DayRangeLeftMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            OpenStructuredDosingPopupHelp();
        }

        /// <summary>
        /// The IsOpen checks make opening and closing no-ops when the popup is already in that
        /// state, so repeated focus or click events do not reset it.
        /// </summary>
        private void CloseStructuredDosingPopupHelp()
        {
            if (StructuredDosingPopupHelp.IsOpen)
            {
                StructuredDosingPopupHelp.IsOpen = false;
            }
        }

        private void OpenStructuredDosingPopupHelp()
        {
            if (!StructuredDosingPopupHelp.IsOpen)
            {
                // Anchors the popup to the StructuredDosing grid before showing it, so it is
                // placed relative to the grid.
                StructuredDosingPopupHelp.PlacementTarget = StructuredDosing;
                StructuredDosingPopupHelp.IsOpen = true;
            }
        }

        private void DayRangeGotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
           
            if (textBox != null)
            {
               
                OpenStructuredDosingPopupHelp();

                // Deferred through the dispatcher so the select-all runs after the current focus
                // and mouse handling, which could otherwise replace the selection with a caret
                // position.
                Dispatcher.BeginInvoke(new SelectAllDelegate(SelectAll), textBox);
            }
            
        }

        private void DayRangePreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Marking the event handled stops rejected characters from reaching the TextBox.
            e.Handled = !ValidationHelper.IsTextAllowed(e.Text);
        }

        private void DayRangePasting(object sender, DataObjectPastingEventArgs e)
        {
            // Non-string clipboard data and rejected strings are both cancelled, so a paste must
            // pass the same check as typing.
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

        private void DayRangeTextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            // After each change, the text from the caret to the end is selected so that typing
            // overwrites the rest; for example, text 1234 with the caret at 1 selects 234, and a
            // caret at the end selects nothing.
            Dispatcher.BeginInvoke(new SelectAllDelegate(SelectRest), textBox);
        }

        private static void SelectAll(TextBox textBox)
        {
            textBox.SelectAll();
        }

        private static void SelectRest(TextBox textBox)
        {
            if (textBox.CaretIndex < textBox.Text.Length)
            {
                textBox.Select(textBox.CaretIndex, textBox.Text.Length - textBox.CaretIndex);
            }
        }

        /// <summary>
        /// A single delegate type serves as the Dispatcher.BeginInvoke callback for both SelectAll
        /// and SelectRest, taking the TextBox as its argument.
        /// </summary>
        private delegate void SelectAllDelegate(TextBox textBox);                

        private void FirstDayPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // These keys act as range separators. They are not typed; instead, focus moves to the
            // first TextBox in the enclosing Grid that does not have focus, so typing 3 then minus
            // leaves 3 in this box and moves on.
            Key[] dayRangeKeys = { Key.Subtract, Key.OemMinus, Key.OemComma, Key.Space, Key.Oem1 };
            if (dayRangeKeys.Contains(e.Key))
            {
                e.Handled = true;

                var grid = (sender as UIElement).FindAncestor<Grid>();
                var lastDayTextBox = grid?.FindChildren<TextBox>().FirstOrDefault(x => !x.IsFocused);
                lastDayTextBox?.Focus();
            }
        }

        private void DayRangeLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving a day-range box closes the popup that focusing it opened.
            CloseStructuredDosingPopupHelp();
        }

        private void DeleteDosingButton_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var button = sender as Button;
            // The command runs with a null parameter, and only when the sender is a Button and the
            // StructuredDosing grid exists.
            if (button != null)
            {
                if (StructuredDosing != null)
                {
                    /*Workaround for bug in DataGrid DataGridCell.IsKeyboardFocusWithinChanged.EditingElement is sometimes null which causes a crash. Reset current cell before you delete the row to avoid this.*/
                    StructuredDosing.CancelEdit();
                    /*This command executes before the KeyboardFocusChanged event*/
                    button.Command.Execute(null);
                }
            }
        }

        private void FirstDay_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var textBlock = sender as TextBlock;
            if (textBlock != null)
            {
                // ContainerFromItem returns null for a row without a generated container, and then
                // the click does nothing; otherwise focus goes to that row's FirstDay box.
                if (StructuredDosing.ItemContainerGenerator.ContainerFromItem(StructuredDosing.CurrentItem) is DataGridRow row)
                {
                    var value = row.FindChild<TextBox>("FirstDay");
                    value?.Focus();
                }
            }
        }

        private void StructuredDosingOnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            // Releasing any key starts editing the grid's current cell.
            grid?.BeginEdit();
        }

        private void SsdGridCellSetFocus(object sender, RoutedEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid != null)
            {
                DataGridCell cell = e.OriginalSource as DataGridCell;
                if (cell != null)
                {
                    DataGridCellInfo cellTag = new DataGridCellInfo(cell);
                    // Only a SimpleStructuredDose row item updates the view model; any other item
                    // still becomes the current cell below.
                    if (cellTag.Item is SimpleStructuredDose)
                    {
                        viewModel.SimpleDose = (SimpleStructuredDose)cellTag.Item;
                    }

                    // The focused cell is made current before BeginEdit, so the edit starts on
                    // that cell.
                    grid.CurrentCell = new DataGridCellInfo(cell);
                    grid.BeginEdit(e);

                    if (StructuredDosing.ItemContainerGenerator.ContainerFromItem(grid.CurrentItem) is DataGridRow row)
                    {
                        TextBox firstDay = row.FindChild<TextBox>("FirstDay");
                        TextBox lastDay = row.FindChild<TextBox>("LastDay");
                        if (firstDay != null && lastDay != null)
                        {
                            // A row whose LastDay has text focuses LastDay, otherwise FirstDay;
                            // for example, FirstDay 1 and LastDay 7 focuses LastDay, while an
                            // empty LastDay focuses FirstDay. Nothing is focused unless both boxes
                            // are found.
                            if (!string.IsNullOrEmpty(lastDay.Text))
                            {
                                lastDay.Focus();
                            }
                            else
                            {
                                firstDay.Focus();
                            }
                        }
                    }
                }
            }
        }

        private void PreviewDosingTextInput(object sender, TextCompositionEventArgs e)
        {
            // Null text passes through unhandled, and text rejected by
            // IsTextAllowedPositiveNumbers is blocked; only input that equals the decimal
            // separator gets the extra checks below.
            if (e.Text != null)
            {
                if (ValidationHelper.IsTextAllowedPositiveNumbers(e.Text, false))
                {
                    var textBox = e.OriginalSource as TextBox;
                    if (textBox != null && e.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                    {
                        /* if current text has no value or selection was all text*/
                        if (String.IsNullOrEmpty(textBox.Text) || textBox.SelectionLength == textBox.Text.Length)
                        {
                            // Typing the separator into an empty or fully selected box first sets
                            // the text to 0 with the caret after it, so the result is 0 followed
                            // by the separator, for example 0, in a culture that uses a comma.
                            textBox.Text = "0";
                            textBox.CaretIndex = 1;
                        }

                        // Blocks a second separator when the text already holds one that the
                        // selection would not replace; for example, typing a comma at the end of
                        // 1,5 is refused, but with ,5 selected it is allowed.
                        e.Handled = textBox.Text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat
                                              .NumberDecimalSeparator) &&
                                   !textBox.SelectedText.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat
                                               .NumberDecimalSeparator);
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void DosingTextPasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                // Pastes use the same positive-number check as typing; a string that contains the
                // separator is then checked for a single occurrence.
                if (!ValidationHelper.IsTextAllowedPositiveNumbers(text, false))
                {
                    e.CancelCommand();
                }
                else if (text != null && text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    // Different first and last indexes mean two or more separators, as in 1,2,3,
                    // and the paste is cancelled.
                    if (text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) !=
                        text.LastIndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                    {
                        e.CancelCommand();
                    }
                    else
                    {
                        var textBox = e.OriginalSource as TextBox;
                        // A single separator is still refused when the box already holds one
                        // outside the current selection, for example pasting 2,5 into 1,0 with
                        // nothing selected.
                        if (textBox != null && textBox.Text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat
                                              .NumberDecimalSeparator) && !textBox.SelectedText.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat
                                              .NumberDecimalSeparator))
                        {
                            e.CancelCommand();
                        }
                    }
                }
            }
            else
            {
                e.CancelCommand();
            }
        }
    }
}
