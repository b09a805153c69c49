/*
 * Serializable delivery summary for one item number, holding delivered package counts, the time of
 * the last delivery and a generation date. The packing size is serialized as XML but used as a
 * typed PQ, and two read-only properties format the counts as display text.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    [DataContract]
    public class DeliverySummaryInfo
    {
        [DataMember]
        public string VareNr { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// This is the serialized form of PackingSize: the getter returns the PQ's underlying
        /// element, the setter casts an element back to PQ, and null stays null in both directions.
        /// </summary>
        [DataMember]
        public XElement PackingSizeXml
        {
            get { return (XElement) PackingSize?.Untyped; }
            set { PackingSize = value == null ? null : (PQ) value; }
        }

        /// <summary>
        /// Not a DataMember, so it survives serialization only through PackingSizeXml.
        /// </summary>
        public PQ PackingSize { get; set; }

        [DataMember]
        public decimal? DeliveredPackagesTotal { get; set; }

        [DataMember]
        public decimal? DeliveredPackagesLast  { get; set; }

        [DataMember]
        public DateTime? TimeOfLastDelivery  { get; set; }

        [DataMember]
        public DateTime? GenDate { get; set; }

        /// <summary>
        /// Returns empty text without a count and the bare count without a packing size; G29 drops
        /// trailing zeros, so a count of 2.00 with V 100 and U ml gives "2 x 100 ml".
        /// </summary>
        public string DeliveredPackagesLastString
        {
            get {
                if (!DeliveredPackagesLast.HasValue)
                    return string.Empty;

                if (PackingSize == null)
                    return DeliveredPackagesLast.Value.ToString("G29");

                return $"{DeliveredPackagesLast.Value:G29} x {PackingSize.V} {PackingSize.U}";
            }
        }
        /// <summary>
        /// Same formatting rules as DeliveredPackagesLastString, applied to the total count.
        /// </summary>
        public string DeliveredPackagesTotalString
        {
            get
            {
                if (!DeliveredPackagesTotal.HasValue)
                    return string.Empty;

                if (PackingSize == null)
                    return DeliveredPackagesTotal.Value.ToString("G29");

                return $"{DeliveredPackagesTotal.Value:G29} x {PackingSize.V} {PackingSize.U}";
            }
        }
    }
}
