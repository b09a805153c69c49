/*
 * Wraps a raw message-head XML element and exposes the delivery report inside it. On first access,
 * MessageClone clones the element, runs it through the IRootDocumentConverter resolved from
 * StructureMap and caches the result. Every other property reads from that converted copy. Only
 * Message is serialized; the cache field is not, so it is rebuilt on first use.
 */
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.M6.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using StructureMap;

namespace FM.Common.DataModel
{
    [DataContract]
    public class M6Item: IGetProcessedForDeliveryInfo
    {
        public M6Item(XElement msgHead)
        {
            Message = msgHead;
        }

        [DataMember]
        public XElement Message { get; private set; }

        MsgHead.V2006_05_24.MsgHead msgHeadConvertedClone;

        /// <summary>
        /// These properties need a non-null Message, because MessageClone returns null without one.
        /// </summary>
        public string Id => MessageClone.MsgInfo.MsgId;
        public string Ref10Id => UtleveringsrapportRekvirent.ReferanseM10;
        public bool Annullering => UtleveringsrapportRekvirent.Utlevering.Annullering;
        public string AnnuleringsId => UtleveringsrapportRekvirent.Utlevering.AnnulleringsId;
        /// <summary>
        /// FindSingleDocument runs again on each access; only the converted message is cached.
        /// </summary>
        public UtleveringsrapportRekvirent UtleveringsrapportRekvirent => MessageClone.FindSingleDocument<UtleveringsrapportRekvirent>();

        public MsgHead.V2006_05_24.MsgHead MessageClone
        {
            get
            {
                // The conversion runs once per instance; later calls return the cached converted
                // copy.
                if ((msgHeadConvertedClone == null) && Message != null)
                {
                    var converter = ObjectFactory.GetInstance<IRootDocumentConverter>();
                    var clone = ((MsgHead.V2006_05_24.MsgHead) Message).Clone();
                    msgHeadConvertedClone = (MsgHead.V2006_05_24.MsgHead)  converter.ConvertDocument(clone.Untyped);
                }
                return msgHeadConvertedClone;
            }
        }

        public bool HasDeliveredAmount
        {
            get
            {
                // True when either the trade-item line or the medication line has a positive
                // Antall, or the medication Mengde.V is above zero. A missing part of the chain
                // counts as false, so a medication line with Antall null and Mengde.V 2 gives
                // true.
                return ((UtleveringsrapportRekvirent.Utlevering.ReseptDokHandelsvare?.Antall.HasValue ?? false)
                        && (UtleveringsrapportRekvirent.Utlevering.ReseptDokHandelsvare.Antall.Value > 0)) ||
                       ((UtleveringsrapportRekvirent.Utlevering.ReseptDokLegemiddel?.Antall.HasValue ?? false)
                        && (UtleveringsrapportRekvirent.Utlevering.ReseptDokLegemiddel.Antall.Value > 0)) ||
                       ((UtleveringsrapportRekvirent.Utlevering.ReseptDokLegemiddel?.Mengde?.V) > 0);
            }
        }



        public DeliveryDetail DeliveryDetail
        {
            get
            {
                // GenDate stays null when MsgInfo is missing and is passed to FromDelivery as it
                // is.
                var genDate = MessageClone?.MsgInfo?.GenDate;
                return DataModel.DeliveryDetail.FromDelivery(UtleveringsrapportRekvirent.Utlevering, Ref10Id, genDate);
            }
        }
    }
}
