/*
 * An undo menu entry holding its text, the id of the item it affects and the command run on click.
 * The constructor doesn't set Item, so it stays null until a caller assigns it.
 */
using System;
using System.Windows.Input;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class UndoItem
    {
        public Guid VibItemId { get; set; }
        public LibItemInfo Item { get; set; }
        public ICommand ClickUndoMenuItem { get; set; }
        public string Text { get; set; }

        public UndoItem(string text, Guid vibItemId, ICommand clickUndoMenuItem)
        {
            Text = text;
            VibItemId = vibItemId;
            ClickUndoMenuItem = clickUndoMenuItem;
        }
    }
}
