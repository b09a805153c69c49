using System;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// A time of day offered in a list (S63's automatic update time), with the text shown for it.
    /// </summary>
    public class TimeComboboxItem
    {
        public TimeComboboxItem(string text, TimeSpan time)
        {
            Text = text;
            Time = time;
        }

        public string Text { get; }

        public TimeSpan Time { get; }

        public override string ToString()
        {
            return Text;
        }
    }
}
