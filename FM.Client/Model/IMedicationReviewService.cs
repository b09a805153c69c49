/*
 * Adds and reads MedicationReview records for a patient. GetLastMedicationReview returns a
 * nullable date, so null must be handled. Listing and M25 message fetches use callbacks, and the
 * other calls block.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    public interface IMedicationReviewService
    {
        void AddMedicationReview(MedicationReview review);
        DateTime? GetLastMedicationReview(Guid patientId);
        void GetAllMedicationReviews(Guid patientId, Action<IResult<IEnumerable<MedicationReview>>> callback);
        bool HasMedicationReview(Guid patientId);
        void GetM25Message(Guid documentId, Action<IResult<MsgHead>> callback);
    }
}
