using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// What is known about the deliveries of one prescription: the delivery reports (M6 to the prescriber,
    /// M8 to the regular doctor or the summary care record), the last deliveries from M25.3, who has reserved
    /// it, and which deliveries were cancelled or already processed (by their M10 reference).
    /// </summary>
    [DataContract]
    public class DeliveryInfo
    {
        [DataMember]
        private HashSet<string> cancelledRef10Ids = new HashSet<string>();

        [DataMember]
        private HashSet<string> processedRef10Ids = new HashSet<string>();

        public DeliveryInfo()
        {
            M6Items = new List<M6Item>();
            M8Items = new List<M8Item>();
            SisteUtleveringer = new List<SisteUtleveringInfo>();
        }

        [DataMember]
        public List<M6Item> M6Items { get; set; }

        [DataMember]
        public List<M8Item> M8Items { get; set; }

        [DataMember]
        public List<SisteUtleveringInfo> SisteUtleveringer { get; set; }

        /// <summary>The last deliveries, as the delivery message view lists them.</summary>
        public List<SisteUtleveringInfo> SisteUtlevering => SisteUtleveringer;

        /// <summary>The pharmacy that has reserved the prescription for delivery, if any.</summary>
        [DataMember]
        public string ReservedForDeliveryBy { get; set; }

        public void AddCancellations(IEnumerable<string> ref10Ids)
        {
            foreach (var ref10Id in ref10Ids.Where(id => !string.IsNullOrEmpty(id)))
            {
                cancelledRef10Ids.Add(ref10Id);
            }
        }

        public bool HasBeenCancelled(string ref10Id)
        {
            return ref10Id != null && cancelledRef10Ids.Contains(ref10Id);
        }

        public bool HasDeliveryBeenProcessed(string ref10Id)
        {
            return ref10Id != null && processedRef10Ids.Contains(ref10Id);
        }

        public void DeliveryProcessed(string ref10Id)
        {
            if (ref10Id != null)
            {
                processedRef10Ids.Add(ref10Id);
            }
        }

        /// <summary>Drops every report and last delivery of the delivery with this M10 reference.</summary>
        public void RemoveDelivery(string ref10Id)
        {
            M6Items.RemoveAll(item => item.Ref10Id == ref10Id);
            M8Items.RemoveAll(item => item.Ref10Id == ref10Id);
            SisteUtleveringer.RemoveAll(item => item.Ref10Id == ref10Id);
        }

        /// <summary>The details of all known deliveries, from the reports and the last deliveries.</summary>
        public IList<DeliveryDetail> GetDeliveryDetails()
        {
            return M6Items.Cast<IGetProcessedForDeliveryInfo>()
                .Concat(M8Items)
                .Concat(SisteUtleveringer)
                .Select(item => item.DeliveryDetail)
                .Where(detail => detail != null)
                .ToList();
        }
    }
}
