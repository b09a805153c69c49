/*
 * Code-behind for a dosing view that adds UI behaviour the bindings do not cover. The constructor
 * reads the view model once, builds a hyperlink menu from it and wires two pop-ups. Preview and
 * paste handlers filter what can be typed or pasted into time, dose and week-count text boxes. A
 * mouse-down and mouse-up pair opens the end-date picker on one left click, and list selection
 * changes scroll the weekly list to the current week. Every handler uses the single view model
 * reference captured at construction.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMEBEX.Client.View.HelperClasses;
using VALMEBEX.Client.ViewModel;
using FM.Client.View.HelperClasses;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;

namespace VALMEBEX.Client.View
{
    /// <summary>
    ///     Interaction logic for S78AdvancedStructuredDosingView.xaml
    /// </summary>
    public partial class S78AdvancedStructuredDosingView : UserControl
    {
        /// <summary>
        /// Taken from DataContext once in the constructor, so a DataContext set or replaced later
        /// is not seen by any handler.
        /// </summary>
        private readonly S78AdvancedStructuredDosingViewModel viewModel;

        /// <summary>
        /// Set on mouse-down only when that click switched the end date on; read and cleared by the
        /// next left-button-up on the same panel.
        /// </summary>
        private bool datePickerActivatedByLeftMouseClick;

        public S78AdvancedStructuredDosingView()
        {
            InitializeComponent();

            // DataContext has to be in place when InitializeComponent returns, because the menu is
            // built from this reference on the next line.
            viewModel = DataContext as S78AdvancedStructuredDosingViewModel;

            CreateExternalInformationSourcesMenu();

            ExternalInformationSources.Click += (obj, args) =>
                                                {
                                                    // The menu is placed against the whole view, and
                                                    // marking the click handled keeps it from routing on
                                                    // to parent elements.
                                                    ExternalInformationSourcesMenu.PlacementTarget = this;
                                                    ExternalInformationSourcesMenu.IsOpen = true;
                                                    args.Handled = true;
                                                };

            // The dimmer stays visible for exactly as long as the dose popup is open.
            DoseByPopup.Opened += (sender, args) => { Dimmer.Visibility = Visibility.Visible; };
            DoseByPopup.Closed += (sender, args) => { Dimmer.Visibility = Visibility.Hidden; };
            DoseBy.Click += (obj, args) =>
                            {
                                DoseByPopup.PlacementTarget = DoseByTextBlock;
                                // Shifts the popup right by a third of the text block's width,
                                // e.g. a 90 px wide block gives a 30 px offset.
                                DoseByPopup.HorizontalOffset = DoseByTextBlock.ActualWidth/3;
                                DoseByPopup.IsOpen = true;
                                args.Handled = true;
                            };
        }

        private void TextBoxGotFocus(object sender, InputEventArgs e)
        {
            // Selecting all on focus means the first keystroke replaces the old value instead of
            // appending to it.
            if (sender is TextBox)
            {
                (sender as TextBox).SelectAll();
            }
        }

        private void CreateExternalInformationSourcesMenu()
        {
            // Each hyperlink becomes one menu item carrying its Id in Tag, which HyperlinkClicked
            // casts back to Guid to find the hyperlink again.
            var menuItems = viewModel.Hyperlinks.Select(x => new MenuItem
                                                             {
                                                                 Header = x.Name,
                                                                 Tag = x.Id
                                                             }).ToList();

            // The binding path CanViewHyperlink is resolved against each item's DataContext, so
            // every item is enabled or disabled together.
            menuItems.ForEach(menuItem => menuItem.SetBinding(IsEnabledProperty, "CanViewHyperlink"));
            menuItems.ForEach(menuItem => menuItem.Click += HyperlinkClicked);
            menuItems.ForEach(menuItem => ExternalInformationSourcesMenu.Items.Add(menuItem));
        }

        private void HyperlinkClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            MenuItem clickedMenuItem = sender as MenuItem;
            if (clickedMenuItem == null) return;

            // FirstOrDefault yields null when no hyperlink has the tagged Id, and that value is
            // passed to OpenHyperlink unchanged.
            var hyperlink = viewModel.Hyperlinks.FirstOrDefault(x => x.Id == (Guid)clickedMenuItem.Tag);
            viewModel.OpenHyperlink(hyperlink);
        }

        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit in a bound text box triggers a calendar refresh so the preview follows the
            // typed values.
            viewModel.RefreshCalendar();
        }

        private void CheckBoxChecked(object sender, RoutedEventArgs e)
        {
            viewModel.RefreshCalendar();
        }

        private void LastDayOnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Only a click that turns the end date on arms the flag; if the end date is
                // already on, the later mouse-up does nothing.
                if (viewModel.SelectedDosage != null && viewModel.SelectedDosage.HasEndDate == false)
                {
                    viewModel.SelectedDosage.HasEndDate = true;
                    datePickerActivatedByLeftMouseClick = true;
                }
            }
        }

        private void LastDayOnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var stackPanel = sender as StackPanel;

            if (datePickerActivatedByLeftMouseClick && stackPanel != null)
            {
                // The date picker is found by searching the panel's visual children; the flag is
                // cleared whether or not one is found.
                var datePicker = VisualHelper.FindChild<DatePicker>(stackPanel);
                if (datePicker != null && datePicker.IsDropDownOpen == false)
                {
                    datePicker.IsDropDownOpen = true;
                    e.Handled = true;
                }
                datePickerActivatedByLeftMouseClick = false;
            }
        }

        private void PreviewTimeTextInput(object sender, TextCompositionEventArgs e)
        {
            var textbox = sender as TextBox;

            if (textbox != null)
            {
                // Only the typed fragment is checked, not the resulting full text.
                e.Handled = !ValidationHelper.IsTextAllowedTime(e.Text, false);
            }
        }

        private void PreviewDosingTextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.Text != null)
            {
                if (ValidationHelper.IsTextAllowedPositiveNumbers(e.Text, false))
                {
                    var textbox = e.OriginalSource as TextBox;
                    // The decimal separator comes from the current culture, so this branch handles
                    // ',' or '.' depending on the user's settings.
                    if (textbox != null && e.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                    {
                        // When the box is empty or fully selected, a leading zero is written
                        // first, so typing the separator into an empty box yields "0" followed by
                        // the separator.
                        if (String.IsNullOrEmpty(textbox.Text) || textbox.SelectionLength == textbox.Text.Length)
                        {
                            textbox.Text = "0";
                            textbox.CaretIndex = 1;
                        }
                        // Blocks a second separator unless the selection about to be replaced
                        // holds the existing one, e.g. typing a separator after "1.5" is refused.
                        e.Handled = textbox.Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) && !textbox.SelectedText.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void TextBoxTimePasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var clipBoardString = (String)e.DataObject.GetData(typeof(String));

                if (!ValidationHelper.IsTextAllowedTime(clipBoardString, false))
                {
                    // Pasted time text has to pass the same check as typed time text; non-string
                    // data is refused outright below.
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        private void TextBoxDosingPasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var clipBoardString = (String)e.DataObject.GetData(typeof(String));

                if (!ValidationHelper.IsTextAllowedPositiveNumbers(clipBoardString, false))
                {
                    e.CancelCommand();
                }
                else if (clipBoardString != null && clipBoardString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    // Differing first and last positions mean the clipboard holds more than one
                    // separator, e.g. "1.2.3", and the paste is cancelled.
                    if (clipBoardString.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) != clipBoardString.LastIndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                    {
                        e.CancelCommand();
                    }
                    else
                    {
                        var textbox = e.OriginalSource as TextBox;

                        // As with typing, a separator-bearing paste is refused when the box
                        // already has a separator outside the selection.
                        if (textbox != null && textbox.Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) && !textbox.SelectedText.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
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

        private void WeeksOnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var textbox = sender as TextBox;
            if (e.Text != null && textbox != null)
            {
                // The candidate is the existing text with the new input appended at the end,
                // checked against a minimum of 1, so a lone "0" in an empty box is refused.
                e.Handled = !ValidationHelper.IsTextAllowedNoLowerThanInteger(textbox.Text + e.Text, 1, false);
            }
        }

        private void WeeksOnPasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var clipBoardString = (String)e.DataObject.GetData(typeof(String));

                // Only the clipboard text is checked here, not the text it would combine with.
                if (!ValidationHelper.IsTextAllowedNoLowerThanInteger(clipBoardString, 1, false))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        private void WeeksOffPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.Text != null)
            {
                // Unlike weeks-on, only the typed fragment is checked, with a minimum of 0.
                e.Handled = !(ValidationHelper.IsTextAllowedNoLowerThanInteger(e.Text, 0, false));
            }
        }

        private void WeeksOffPasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var clipBoardString = (String)e.DataObject.GetData(typeof(String));

                if (!ValidationHelper.IsTextAllowedNoLowerThanInteger(clipBoardString, 0, false))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        private void DosagesListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Scrolling applies only when the weekly list has more than one entry.
            if (WeeklyDosing.Items.Count > 1)
            {
                var currentSelected = viewModel.GetCurrentSelectedWeekNumber();
                if (currentSelected.HasValue && WeeklyDosing.Items.Count > currentSelected)
                {
                    // Converts the one-based week number to a list index, e.g. week 3 gives index
                    // 2; the clamp keeps week 0 at index 0.
                    currentSelected = currentSelected - 1;
                    if (currentSelected < 0)
                        currentSelected = 0;
                    WeeklyDosing.ScrollIntoView(WeeklyDosing.Items[currentSelected.Value]);
                    // Forces a layout pass right away so the scrolled position takes effect at
                    // once.
                    WeeklyDosing.UpdateLayout();
                }
            }
        }
    }
}
