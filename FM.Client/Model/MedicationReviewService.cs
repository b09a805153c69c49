/*
 * Forwards medication review calls to an IWcfMedicationReviewService. The lookups that return a
 * value do so directly, GetAllMedicationReviews and GetM25Message hand their results to a
 * callback, and AddMedicationReview passes no callback at all.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    public class MedicationReviewService : ModelServiceBase, IMedicationReviewService
    {
        private readonly IWcfMedicationReviewService service;

        public MedicationReviewService(IWcfMedicationReviewService service)
        {
            this.service = service;
        }

        public void AddMedicationReview(MedicationReview review)
        {
            // No callback is given, so the caller gets no result or error from adding the review.
            ExecuteAsync(() => service.AddMedicationReview(review));
        }

        public DateTime? GetLastMedicationReview(Guid patientId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetLastMedicationReview(patientId));
        }

        public void GetAllMedicationReviews(Guid patientId, Action<IResult<IEnumerable<MedicationReview>>> callback)
        {
            ExecuteAsync (() => service.GetAllMedicationReviews(patientId), callback);
        }

        public bool HasMedicationReview(Guid patientId)
        {
            return (ExecuteAsyncAndWaitForReturn(() => service.HasMedicationReview(patientId)));
        }

        public void GetM25Message(Guid documentId, Action<IResult<MsgHead>> callback)
        {
            // The reply is cast to MsgHead inside the lambda, so the cast runs as part of the
            // forwarded call.
            ExecuteAsync(() => (MsgHead)service.GetM25Message(documentId), callback);
        }
    }
}
