using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.Viewer;

namespace FM.Common.DataModel
{
    /// <summary>
    /// One delivery (M10) of a prescription, as told by a dispensing report (M6, M8, M81), an M97
    /// answer or the last M25.3 delivery. Details sort newest first; two details of the same M10
    /// on the same day compare as equal, so a SortedSet keeps one of them.
    /// </summary>
    [DataContract]
    public class DeliveryDetail : IComparable<DeliveryDetail>
    {
        /// <summary>
        /// The id of the M10 that reported this delivery.
        /// </summary>
        [DataMember]
        public string RefM10 { get; private set; }

        [DataMember]
        public DateTime Date { get; private set; }

        /// <summary>
        /// Name, form and strength of what was delivered (or the goods' name).
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Delivered amount as shown, e.g. "2 x 100 stk" for two packages or "50 ml" for a quantity.
        /// </summary>
        [DataMember]
        public string AmountString { get; private set; }

        /// <summary>
        /// True when neither a package count nor a quantity above zero was delivered, as in the M10
        /// that only cancels an earlier one.
        /// </summary>
        [DataMember]
        public bool HasZeroAmount { get; private set; }

        [DataMember]
        public DateTime? GenDate { get; private set; }

        /// <summary>
        /// Null when there is no delivery. The delivery date is the report's Utleveringsdato.
        /// </summary>
        public static DeliveryDetail FromDelivery(Utlevering.V2013_10_08.Utlevering utlevering, string refM10, DateTime? genDate)
        {
            if (utlevering == null)
            {
                return null;
            }

            decimal? count = utlevering.ReseptDokLegemiddel?.Antall ?? utlevering.ReseptDokHandelsvare?.Antall;
            var quantity = utlevering.ReseptDokLegemiddel?.Mengde;

            return new DeliveryDetail
            {
                RefM10 = refM10,
                Date = utlevering.Utleveringsdato,
                GenDate = genDate,
                Name = GetName(utlevering),
                AmountString = GetAmountString(utlevering, count),
                HasZeroAmount = !(count.HasValue && count.Value > 0) && !(quantity?.V != null && quantity.V > 0)
            };
        }

        private static string GetName(Utlevering.V2013_10_08.Utlevering utlevering)
        {
            var forskrivning = utlevering.ReseptDokLegemiddel?.Forskrivning;
            if (forskrivning != null)
            {
                if (forskrivning.LegemiddelMerkevare != null)
                {
                    return forskrivning.LegemiddelMerkevare.NavnFormStyrke;
                }

                if (forskrivning.Legemiddelpakning != null)
                {
                    return forskrivning.Legemiddelpakning.NavnFormStyrke;
                }

                if (forskrivning.LegemiddelVirkestoff != null)
                {
                    return forskrivning.LegemiddelVirkestoff.NavnFormStyrke;
                }

                if (forskrivning.Legemiddelblanding != null)
                {
                    return forskrivning.Legemiddelblanding.Navn;
                }
            }

            var goods = utlevering.ReseptDokHandelsvare;
            if (goods != null)
            {
                return goods.Naringsmiddel?.Navn ?? goods.MedForbMatr?.Navn ?? goods.Brystprotese?.Navn;
            }

            return null;
        }

        private static string GetAmountString(Utlevering.V2013_10_08.Utlevering utlevering, decimal? count)
        {
            if (count.HasValue)
            {
                // A package count is followed by the package size when the package has one.
                var pakning = utlevering.ReseptDokLegemiddel?.Forskrivning?.Legemiddelpakning;
                string packageSize = pakning != null && pakning.Pakningsinfo.Any()
                                         ? PakningsInfoFormatter.AsString(pakning.Pakningsinfo)
                                         : null;
                return string.IsNullOrWhiteSpace(packageSize)
                           ? count.Value.ToString("G29", CultureInfo.CurrentCulture)
                           : $"{count.Value:G29} x {packageSize}";
            }

            var quantity = utlevering.ReseptDokLegemiddel?.Mengde;
            if (quantity?.V != null)
            {
                return $"{quantity.V} {quantity.U}".Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// Newest delivery first; on the same date the M10 id decides, so the same M10 reported
        /// twice (e.g. by an M6 and an M8) is one entry.
        /// </summary>
        public int CompareTo(DeliveryDetail other)
        {
            if (other == null)
            {
                return -1;
            }

            int byDate = other.Date.CompareTo(this.Date);
            return byDate != 0 ? byDate : string.CompareOrdinal(this.RefM10, other.RefM10);
        }

        /// <summary>
        /// Tells whether the known delivery details account for the delivery summaries of the last
        /// M96: null when no M96 is known (nothing to compare with) or no details were fetched;
        /// otherwise true when there are at least as many details as summaries and each summary's
        /// last delivery has a detail on that day. Whether the summaries' totals are right is not
        /// checked.
        /// </summary>
        public static bool? CompareDetailsAndSummaries(IList<DeliveryDetail> details, IList<DeliverySummaryInfo> summaries, DateTime? timeOfLastKnownM96)
        {
            if (!timeOfLastKnownM96.HasValue || details == null)
            {
                return null;
            }

            var summaryList = summaries ?? new List<DeliverySummaryInfo>();
            if (details.Count < summaryList.Count)
            {
                return false;
            }

            return summaryList
                .Where(summary => summary.TimeOfLastDelivery.HasValue)
                .All(summary => details.Any(detail => detail != null && detail.Date.Date == summary.TimeOfLastDelivery.Value.Date));
        }
    }
}
