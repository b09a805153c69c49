/*
 * Stores and reads a patient's medication reviews, each method on a new data context.
 * AddMedicationReview first resolves the review's M25.1 document id. It then inserts the review
 * with its information sources and, when a next date is given, moves the patient's planned review
 * to that date, all in one submit. GetLastMedicationReview returns the latest review date.
 * GetAllMedicationReviews maps stored rows back, taking NextReviewDate from the patient rather
 * than from each review.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The medication reviews of a patient (dbo.MedicationReviews with their information sources), each with the
    /// M25.1 list it was made from (stored as a document). A review carries the date of the next one; that date is
    /// the patient's planned medication review (the review screen does not write it separately), so it is stored
    /// on the patient and every loaded review shows the patient's current planned date.
    /// </summary>
    public class MedicationReviewRepository : IMedicationReviewRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IDocumentRepository documentRepository;

        public MedicationReviewRepository(IDataContextProvider dataContextProvider, IDocumentRepository documentRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.documentRepository = documentRepository;
        }

        public void AddMedicationReview(MedicationReview review)
        {
            // When M25.1 text is given, it is stored as a new document of the M251 message type
            // and that id is used; otherwise the review's own DocumentId, which may be null, is
            // kept.
            var documentId = !string.IsNullOrEmpty(review.M251Document)
                ? documentRepository.StoreDocument(review.M251Document, CodingSystems.MessageType.MessageTypeM251().V)
                : review.DocumentId;

            var db = dataContextProvider.GetNewDataContext();
            var entity = new MedicationReviewEntity
            {
                Id = SequentialGuid.NewGuid(),
                PatientId = review.PatientId,
                UserId = review.UserId,
                ReviewDate = review.ReviewDate,
                Comment = review.Comment,
                Tariff2ld = review.Tariff2Id,
                M251DocumentId = documentId
            };
            db.MedicationReviewEntities.InsertOnSubmit(entity);

            // A null source list stores the review without sources; each source gets its own
            // sequential id.
            foreach (var source in review.MedicationInfoSources ?? new List<MedicationInfoSource>())
            {
                // The sources are added to the new review's collection, not inserted one by one,
                // so they are written with it.
                entity.MedicationInfoSourceEntities.Add(new MedicationInfoSourceEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    InformationSource = source.InformationSource
                });
            }

            var patient = db.PatientEntities.FirstOrDefault(x => x.Id == review.PatientId);
            // default(DateTime) marks "no next review given"; then, as when the patient is
            // missing, the patient's planned date and flag stay unchanged.
            if (patient != null && review.NextReviewDate != default(DateTime))
            {
                patient.PlannedMedicationReview = review.NextReviewDate;
                patient.HasPlannedNextReview = true;
            }

            // The single submit writes the review, its sources and the patient change together.
            db.SubmitChanges();
        }

        public DateTime? GetLastMedicationReview(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Max over the nullable ReviewDate returns null when the patient has no reviews.
            return db.MedicationReviewEntities
                .Where(x => x.PatientId == patientId)
                .Max(x => x.ReviewDate);
        }

        /// <summary>
        /// The newest first.
        /// </summary>
        public IList<MedicationReview> GetAllMedicationReviews(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Read once for all reviews; null when the patient is missing or has no planned date,
            // which each review then shows as default(DateTime).
            var plannedReview = db.PatientEntities.Where(x => x.Id == patientId).Select(x => x.PlannedMedicationReview).FirstOrDefault();

            // ToList runs the query before mapping, so the conversion happens in memory; a missing
            // ReviewDate or Tariff2ld becomes its type's default.
            return db.MedicationReviewEntities
                .Where(x => x.PatientId == patientId)
                .OrderByDescending(x => x.ReviewDate)
                .ToList()
                .Select(x => new MedicationReview
                {
                    PatientId = x.PatientId,
                    UserId = x.UserId,
                    Comment = x.Comment,
                    ReviewDate = x.ReviewDate.GetValueOrDefault(),
                    NextReviewDate = plannedReview.GetValueOrDefault(),
                    Tariff2Id = x.Tariff2ld.GetValueOrDefault(),
                    DocumentId = x.M251DocumentId,
                    MedicationInfoSources = x.MedicationInfoSourceEntities
                        .Select(s => new MedicationInfoSource { Id = s.Id, InformationSource = s.InformationSource })
                        .ToList()
                })
                .ToList();
        }
    }
}
