using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S42
{
    /// <summary>
    /// This class is used to bind to the review history list in the view. This class contains presentation logic, such as 
    /// the use of translated code elements.
    /// </summary>
    public class MedicationReviewListItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationReviewListItem" /> class.
        /// </summary>
        /// <param name="item">Review item we need to populate information from.</param>
        /// <param name="user">The name of the user who gathered this review.</param>
        public MedicationReviewListItem(MedicationReview item, string user)
        {
            // Formatted with the current culture's short date pattern.
            ReviewDate = item.ReviewDate.ToShortDateString();
            DocumentId = item.DocumentId;
            Comment = item.Comment;
            Source = GenerateSourceInfo(item.MedicationInfoSources);
            User = user;
            NextReviewDate = item.NextReviewDate;
        }

        /// <summary>
        /// Gets the comment for this review.
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// Gets the date of the review.
        /// </summary>
        public string ReviewDate { get; private set; }

        /// <summary>
        /// Gets all sources present in this review.
        /// </summary>
        public string Source { get; private set; }

        /// <summary>
        /// Gets or sets the name of the user who performed this review.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Gets or sets document id of the review.
        /// </summary>
        public Guid DocumentId { get; set; }

        /// <summary>
        /// Gets the date of when the next review should be conducted.
        /// </summary>
        public DateTime NextReviewDate { get; private set; }

        /// <summary>
        /// Generates the source info.
        /// </summary>
        /// <param name="medicationInfoSources">The medication information sources.</param>
        /// <returns>A sting representing the medicationinfo sources.</returns>
        private string GenerateSourceInfo(IList<MedicationInfoSource> medicationInfoSources)
        {
            string source = string.Empty;
            if (medicationInfoSources != null)
            {
                // Source codes are shown as their display names, comma-separated, for example "A,
                // B"; a null list gives an empty string.
                source = string.Join(", ", medicationInfoSources.Select(x => CodingSystems.VibPreliminaryConfirmationSourceType.FromValue(x.InformationSource).DN));
            }

            return source;
        }
    }
}
