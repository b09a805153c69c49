namespace FM.Client.ViewModel.HelperClasses.S15
{
    using System.Linq;

    /// <summary>
    /// ValidateBruksomrade implementation.
    /// </summary>
    public class ValidateBruksomrade : IValidateBruksomrade
    {
        /// <summary>
        /// Determines whether the specified value is valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if the specified value is valid; otherwise, <c>false</c>.</returns>
        public bool IsValid(string value)
        {
            var isValid = true;

            // Null, empty or whitespace-only text is rejected before the letter checks, which
            // would otherwise index into an empty string.
            if (string.IsNullOrWhiteSpace(value))
            {
                isValid = false;
            }

            // Inneholde minst tre bokstaver.
            else if (!HasThreeLettersOrMore(value))
            {
                isValid = false;
            }

            // Består ikke av bare ett og samme tegn.
            else if (HasSameLetter(value))
            {
                isValid = false;
            }

            return isValid;
        }

        // Minimum three letters
        private bool HasThreeLettersOrMore(string value)
        {
            // Only letters count, so "a1b2" has two and fails.
            var letters = new string(value.Where(char.IsLetter).ToArray());
            return letters.Length >= 3;
        }

        // All characters are the same (case-insensitive)
        private bool HasSameLetter(string value)
        {
            // Lower-casing first makes "AAa" count as one repeated character; punctuation and
            // digits also count, so "aaa!" passes this check.
            var valueToLower = value.ToLower();
            return valueToLower.All(x => x == valueToLower[0]);
        }
    }
}
