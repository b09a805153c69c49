/*
 * Gathers the delivery reports for one prescription. Each AddDetails overload unwraps its report
 * type to an Utlevering, stores a delivery detail and records any cancellation, and
 * DeliveryDetails then hides cancelled and cancelling entries. CompareToSummaries checks that
 * filtered list against M96 summaries and stores the outcome in IsComplete, so it belongs after
 * all details have been added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.M6.V2013_10_08;
using FM.Common.DataModel.M8.V2013_10_08;
using FM.Common.DataModel.M81.V2013_10_08;
using FM.Common.DataModel.Utlevering.V2013_10_08;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class M97Response
    {
        /// <summary>
        /// A sorted set, so details come out in DeliveryDetail's own order, and a detail that
        /// compares equal to one already held is not added again.
        /// </summary>
        [DataMember] private SortedSet<DeliveryDetail> deliveryDetails;
        [DataMember] private readonly IList<XElement> errorMessages;

        public M97Response()
        {
            // All collections start empty so the Add methods can append without null checks.
            errorMessages = new List<XElement>();
            M10CancellerIds = new List<string>();
            M10CancelledIds = new List<string>();
            deliveryDetails = new SortedSet<DeliveryDetail>();
        }

        public void AddDetails(UtleveringsrapportRekvirent deliveryDoc, DateTime? genDate = null)
        {
            // A null report, or a report without an Utlevering, is ignored.
            if (deliveryDoc?.Utlevering != null)
            {
                AddDetails(deliveryDoc.Utlevering, deliveryDoc.ReferanseM10, genDate);
                AddAnnulering(deliveryDoc.Utlevering.Annullering, deliveryDoc.ReferanseM10, deliveryDoc.Utlevering.AnnulleringsId);
            }
        }

        public void AddDetails(UtleveringsrapportFastlege deliveryDoc, DateTime? genDate = null)
        {
            if (deliveryDoc?.Utlevering != null)
            {
                AddDetails(deliveryDoc.Utlevering, deliveryDoc.ReferanseM10, genDate);
                AddAnnulering(deliveryDoc.Utlevering.Annullering, deliveryDoc.ReferanseM10, deliveryDoc.Utlevering.AnnulleringsId);
            }
        }

        public void AddDetails(UtleveringsrapportKjernejournal deliveryDoc, DateTime? genDate = null)
        {
            if (deliveryDoc?.Utlevering != null)
            {
                AddDetails(deliveryDoc.Utlevering, deliveryDoc.ReferanseM10, genDate);
                AddAnnulering(deliveryDoc.Utlevering.Annullering, deliveryDoc.ReferanseM10, deliveryDoc.Utlevering.AnnulleringsId);
            }
        }

        public void AddDetails(Utlevering utlevering, string referanseM10, DateTime? genDate = null)
        {
            // The first non-blank ReseptId is kept; later deliveries do not overwrite it.
            ReseptId = !string.IsNullOrWhiteSpace(ReseptId) ? ReseptId : utlevering.ReseptId;

            // FromDelivery may return null, and then no detail is stored.
            var dd = DeliveryDetail.FromDelivery(utlevering, referanseM10, genDate);
            if (dd != null)
            {
                deliveryDetails.Add(dd);
            }
        }

        public void AddAnnulering(bool annullering, string refM10, string annulleringsId)
        {
            // Both lists grow together, so index i in M10CancelledIds pairs with index i in
            // M10CancellerIds: the cancelled M10 id and the M10 that cancelled it.
            if (annullering && !string.IsNullOrWhiteSpace(annulleringsId))
            {
                M10CancelledIds.Add(annulleringsId);
                M10CancellerIds.Add(refM10);
            }
        }

        [DataMember]
        public string ReseptId { get; private set; }

        [DataMember]
        public IList<string> M10CancellerIds { get; private set; }

        [DataMember]
        public IList<string> M10CancelledIds { get; private set; }

        /// All the details except those that are cancelled
        public IList<DeliveryDetail> DeliveryDetails
        {
            get
            {
                // First, collect the details whose own RefM10 was cancelled.
                var list = deliveryDetails.Where(dD => M10CancelledIds.Any(id => id == dD.RefM10)).ToList();

                // Annulering m10 has no delivery info of its own
                list.AddRange(deliveryDetails.Except(list).Where(dD => dD.HasZeroAmount && M10CancellerIds.Any(id => id == dD.RefM10)));

                // Example: if M10 "B" cancels "A", the detail for A and a zero-amount detail for B
                // are both dropped, and all other details remain.
                return deliveryDetails.Except(list).ToList();
            }
        }

        /// <summary>
        /// Stored elements are converted back to CV on each enumeration through the explicit cast
        /// from XElement.
        /// </summary>
        public IEnumerable<CV> ErrorMessages =>
            errorMessages?.Select(x => (CV) x);

        [DataMember] public int? TotalDeliveries { get; set; }

        public void AddError(CV cv)
        {
            // Only the untyped XElement is stored, so the serialized field stays a plain list of
            // XElement.
            errorMessages.Add(cv.Untyped);
        }

        /// M96 is the summary record for a resept, that is appropriate to call on an iteration to synchronise
        /// local datamodel with the external source. This method compares the set of items from an M96 to this M97 record.
        /// If this returns false, this M97 does not match the summary, and probably the client will pull down the
        /// set of delivery details later.
        [DataMember] public bool? IsComplete { get; private set; }

        public void CompareToSummaries(IEnumerable<DeliverySummaryInfo> deliverySummaryInfos, DateTime? timeOflastKnownM96)
        {
            // A null summary sequence is compared as an empty list, and the comparison uses the
            // filtered DeliveryDetails rather than the raw set.
            IsComplete = DeliveryDetail.CompareDetailsAndSummaries(DeliveryDetails, deliverySummaryInfos?.ToList() ?? new List<DeliverySummaryInfo>(), timeOflastKnownM96);
        }
    }
}
