/*
 * Internal proxy for the medication review contract, created through the service locator. Each
 * method forwards its review or id to the same-named operation via the inherited Execute and
 * returns the service's value: a nullable date, a list, a bool or an M25 XML element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    internal class WcfMedicationReviewProxy : WcfServiceProxy<IWcfMedicationReviewService>, IWcfMedicationReviewService
    {
        public WcfMedicationReviewProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public void AddMedicationReview(MedicationReview review)
        {
            Execute(x => x.AddMedicationReview(review));
        }

        /// <summary>
        /// The return type is nullable, so callers must handle a null date as well as a real one.
        /// </summary>
        public DateTime? GetLastMedicationReview(Guid patientId)
        {
            return Execute(x => x.GetLastMedicationReview(patientId));
        }

        public IList<MedicationReview> GetAllMedicationReviews(Guid patientId)
        {
            return Execute(x => x.GetAllMedicationReviews(patientId));
        }

        public bool HasMedicationReview(Guid patientId)
        {
            return Execute(x => x.HasMedicationReview(patientId));
        }

        public XElement GetM25Message(Guid documentId)
        {
            return Execute(x => x.GetM25Message(documentId));
        }
    }
}
