namespace Valmebex.Common
{
    /// <summary>
    /// A plain holder for a language name with default and current date, time and number formats.
    /// No value is set when it is created, so every property is null until assigned.
    /// </summary>
    public class NlsSettings
    {
        /// <summary>
        /// Gets or sets the three letter language name
        /// </summary>
        public string ThreeLetterLanguage { get; set; }

        /// <summary>
        /// Gets or sets the default date format
        /// </summary>
        public string DefaultDateFormat { get; set; }

        /// <summary>
        /// Gets or sets the default time format
        /// </summary>
        public string DefaultTimeFormat { get; set; }

        /// <summary>
        /// Gets or sets the default number format
        /// </summary>
        public string DefaultNumberFormat { get; set; }

        /// <summary>
        /// Gets or sets the date format
        /// </summary>
        public string DateFormat { get; set; }

        /// <summary>
        /// Gets or sets the time format
        /// </summary>
        public string TimeFormat { get; set; }

        /// <summary>
        /// Gets or sets the number format
        /// </summary>
        public string NumberFormat { get; set; }
    }
}
