using System;

namespace FM.Client.View.Presenters
{
    public interface IScheduleMedicineReviewPresenter
    {
        /// <summary>
        /// Shows a window to generate or schedule a medicine review.
        /// </summary>
        /// <param name="lastReview">If a review sent to GP that was not finished the user can specify a reason (for example that team is researching)</param>
        /// <param name="scheduledReview">Patient with plan, but without GP, can have automatically specified date for next planned review</param>
        bool ShowMedicationReviewPlanner(DateTime? lastReview = null, DateTime? scheduledReview = null);
    }
}
