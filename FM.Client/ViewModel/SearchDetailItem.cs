/*
 * A mutable search detail row holding display text, a tooltip, and a visibility and command for a
 * show-warnings action. The constructor sets all four, and each can be changed later.
 */
using System.Windows;
using System.Windows.Input;

namespace FM.Client.ViewModel
{
    public class SearchDetailItem
    {
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public Visibility ShowWarningsVisibility { get; set; }
        public ICommand ShowWarningsCommand { get; set; }

        public SearchDetailItem(string text, string tooltip, Visibility showWarningsVisibility, ICommand showWarningsCommand)
        {
            Text = text;
            Tooltip = tooltip;
            ShowWarningsVisibility = showWarningsVisibility;
            ShowWarningsCommand = showWarningsCommand;
        }
    }
}
