/*
 * Passes medication review calls straight through to the review repository. It also loads a stored
 * message document by id and returns its untyped XML. HasMedicationReview is derived from
 * GetLastMedicationReview rather than from a separate query.
 */
using System;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;
using System.Collections.Generic;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.AppServer
{
    public class WcfMedicationReviewService : IWcfMedicationReviewService
    {
        private readonly IMedicationReviewRepository repository;
        private readonly IDocumentRepository documentRepository;

        public WcfMedicationReviewService(IMedicationReviewRepository repository, IDocumentRepository documentRepository)
        {
            this.repository = repository;
            this.documentRepository = documentRepository;
        }

        public void AddMedicationReview(MedicationReview review)
        {
            repository.AddMedicationReview(review);
        }

        public DateTime? GetLastMedicationReview(Guid patientId)
        {
            return repository.GetLastMedicationReview(patientId);
        }

        public IList<MedicationReview> GetAllMedicationReviews(Guid patientId)
        {
            return repository.GetAllMedicationReviews(patientId);
        }

        public bool HasMedicationReview(Guid patientId)
        {
            var lastReview = GetLastMedicationReview(patientId);
            // True exactly when the repository returns a last review date.
            return lastReview.HasValue;
        }

        public XElement GetM25Message(Guid documentId)
        {
            XElement xml = null;
            var messageRaw = documentRepository.LoadByDocumentId<MsgHead>(documentId);
            // Returns null when no document is found or its second tuple element is null;
            // otherwise returns that element's Untyped XML.
            if (messageRaw?.Item2 != null)
                xml = messageRaw.Item2.Untyped;
            return xml;
        }
    }
}
