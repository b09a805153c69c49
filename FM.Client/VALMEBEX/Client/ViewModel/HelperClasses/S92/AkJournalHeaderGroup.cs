/*
 * Group header row with a text, a name-form-strength string and an imported flag, all fixed at
 * construction. Its three Visibility properties are derived on each read.
 */
using System.Windows;

namespace VALMEBEX.Client.ViewModel.HelperClasses.S92
{
    public class AkJournalHeaderGroup : AkJournalLine
    {
        public AkJournalHeaderGroup(string text, string nameFormStrength, bool isImported)
        {
            Text = text;
            NameFormStrength = nameFormStrength;
            IsImported = isImported;
        }

        /// <summary>
        /// Uses IsNullOrEmpty, so a whitespace-only value stays visible, unlike Text below, which
        /// uses IsNullOrWhiteSpace.
        /// </summary>
        public Visibility NameFormStrengthVisibility => string.IsNullOrEmpty(NameFormStrength) ? Visibility.Collapsed : Visibility.Visible;

        public Visibility IsImportedVisible => IsImported ? Visibility.Visible : Visibility.Collapsed;

        public Visibility GroupTextVisible => string.IsNullOrWhiteSpace(Text) ? Visibility.Collapsed : Visibility.Visible;

        public string Text { get; private set; }

        public string NameFormStrength { get; private set; }

        public bool IsImported { get; private set; }
    }
}
