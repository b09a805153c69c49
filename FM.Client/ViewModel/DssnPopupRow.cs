/*
 * An immutable row with a title, a before text and an after text, each text paired with an
 * optional link command. Each visibility property compares its text, ignoring case, with one
 * localized string and returns Visible only on a match. A view can use that result to show the
 * link instead of the text.
 */
using FM.Common.Framework.I18N;
using System.Windows;
using System.Windows.Input;

namespace FM.Client.ViewModel
{
    public class DssnPopupRow
    {
        public DssnPopupRow(string title, string before, string after, ICommand linkCommandBefore = null, ICommand linkCommandAfter = null)
        {
            Title = title;
            Before = before;
            After = after;
            LinkCommandBefore = linkCommandBefore;
            LinkCommandAfter = linkCommandAfter;
        }

        public string Title { get; private set; }
        public string Before { get; private set; }
        public string After { get; private set; }

        public ICommand LinkCommandBefore { get; private set; }
        public ICommand LinkCommandAfter { get; private set; }

        public Visibility ShowLinkInsteadOfBeforeText
        {
            get
            {
                // string.Compare with ignoreCase true returns 0 only on a case-insensitive match.
                // A null Before never equals a non-null localized string, so it gives Collapsed.
                return string.Compare(Before, I18N.S01SeeStrukturedDosing, true) == 0
                           ? Visibility.Visible
                           : Visibility.Collapsed;
            }
        }

        public Visibility ShowLinkInsteadOfAfterText
        {
            get
            {
                return string.Compare(After, I18N.S01SeeStrukturedDosing, true) == 0
                           ? Visibility.Visible
                           : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Reads the shared instance on every access instead of caching it in a field.
        /// </summary>
        private static I18NProperties I18N
        {
            get
            {
                return I18NProperties.Instance;
            }
        }
    }
}
