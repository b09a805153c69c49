using System.Collections;
using FM.Common.DataModel.Stds;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    using FM.Common.DataModel.M30.V2013_10_08;
    using Framework;
    using FM.Common.DataModel.Stds;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Refusjon configuration for S15 Reseptvalg.
    /// </summary>
    public class S15RefusjonConfig
    {
        /// <summary>
        /// Gets or sets a value indicating whether Paragraph 2 is available for this user.
        /// </summary>
        public bool IsParagraph2Available { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Paragraph 3a is available for this user.
        /// </summary>
        public bool IsParagraph3AAvailable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Paragraph 3b is available for this user.
        /// </summary>
        public bool IsParagraph3BAvailable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Paragraph 4 is available for this user.
        /// </summary>
        public bool IsParagraph4Available { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Hpr prescription is available for this user.
        /// </summary>
        public bool IsHPrescriptionAvailable { get; set; }

        /// <summary>
        /// Gets or sets the paragraph 2 codes.
        /// </summary>
        public ObservableCollection<IRefusjonskodeViewer> Paragraph2Codes { get; set; }

        /// <summary>
        /// Gets or sets the invalid paragraph 2 codes.
        /// </summary>
        public IList<CV> InvalidParagraph2Codes { get; set; }

        /// <summary>
        /// Gets or sets the paragraph 2 conditions.
        /// </summary>
        public IDictionary<string, Vilkar> Paragraph2Conditions { get; set; }
    }
}
