/*
 * WCF contract for adding MedicationReview records per patient and reading them back as a full
 * list, a yes/no check or the latest date, plus an M25 message as XML by document id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfMedicationReviewService
  {
    [OperationContract]
    void AddMedicationReview(MedicationReview review);

    [OperationContract]
    DateTime? GetLastMedicationReview(Guid patientId);

    [OperationContract]
    IList<MedicationReview> GetAllMedicationReviews(Guid patientId);

    [OperationContract]
    bool HasMedicationReview(Guid patientId);

    [OperationContract]
    XElement GetM25Message(Guid documentId);
  }
}
