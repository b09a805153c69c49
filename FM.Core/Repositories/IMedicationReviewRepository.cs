/*
 * Declares adding a medication review and reading all reviews or the last review time for a
 * patient as a nullable DateTime.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
	public interface IMedicationReviewRepository
	{
		void AddMedicationReview(MedicationReview review);
		DateTime? GetLastMedicationReview(Guid patientId);
        IList<MedicationReview> GetAllMedicationReviews(Guid patientId);
	}
}
