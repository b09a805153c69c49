/*
 * Wraps a received message element and exposes values from the delivery report inside it, always
 * read from a converted copy of the message. MessageClone builds that copy once with an
 * IRootDocumentConverter from the StructureMap container and caches it. Report values come from
 * UtleveringsrapportFastlege when present, else from UtleveringsrapportKjernejournal, and IsM8 is
 * true only for the first. DeliveryDetail combines HasDeliveredAmount, Utlevering, Ref10Id and the
 * message's GenDate.
 */
namespace FM.Common.DataModel
{
    using System.Xml.Linq;

    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.M8.V2013_10_08;

    using M81.V2013_10_08;

    using MsgHead.V2006_05_24;

    using Utlevering.V2013_10_08;

    using System.Runtime.Serialization;

    using DocumentConverter;

    using StructureMap;

    [DataContract]
    public class M8Item : IGetProcessedForDeliveryInfo
    {
        /// <summary>
        /// Not a data member: after deserialization only Message is restored and the converted copy
        /// is rebuilt on first read.
        /// </summary>
        private MsgHead.V2006_05_24.MsgHead msgHeadConvertedClone;

        public M8Item(XElement msgHead)
        {
            this.Message = msgHead;
        }

        [DataMember]
        public XElement Message { get; private set; }

        /// <summary>
        /// Needs a non-null Message, since MessageClone is otherwise null and reading MsgInfo
        /// throws.
        /// </summary>
        public string Id => this.MessageClone.MsgInfo.MsgId;

        /// <summary>
        /// Falls through to the Kjernejournal report when the Fastlege report is absent or its
        /// ReferanseM10 is null.
        /// </summary>
        public string Ref10Id => this.UtleveringsrapportFastlege?.ReferanseM10 ?? this.UtleveringsrapportKjernejournal?.ReferanseM10;

        /// <summary>
        /// These two read Utlevering without a null check, so one of the two reports must be
        /// present.
        /// </summary>
        public bool Annullering => this.Utlevering.Annullering;

        public string AnnuleringsId => this.Utlevering.AnnulleringsId;

        public bool? Papirresept => this.UtleveringsrapportFastlege?.Papirresept ?? this.UtleveringsrapportKjernejournal?.Papirresept;

        public RekvirentPapir RekvirentPapir => this.UtleveringsrapportFastlege?.RekvirentPapir ?? this.UtleveringsrapportKjernejournal?.RekvirentPapir;

        public Utlevering.V2013_10_08.Utlevering Utlevering => this.UtleveringsrapportFastlege?.Utlevering ?? this.UtleveringsrapportKjernejournal?.Utlevering;

        public UtleveringsrapportFastlege UtleveringsrapportFastlege => this.MessageClone.FindSingleDocumentOrNone<UtleveringsrapportFastlege>();

        public bool IsM8 => this.UtleveringsrapportFastlege != null;

        /// <summary>
        /// Private, so callers reach the Kjernejournal report only through the combined properties
        /// above.
        /// </summary>
        private UtleveringsrapportKjernejournal UtleveringsrapportKjernejournal => this.MessageClone.FindSingleDocumentOrNone<UtleveringsrapportKjernejournal>();

        public MsgHead.V2006_05_24.MsgHead MessageClone
        {
            get
            {
                if (this.msgHeadConvertedClone == null && this.Message != null)
                {
                    var converter = ObjectFactory.GetInstance<IRootDocumentConverter>();
                    // Clones the typed message before converting, so the stored Message element is
                    // never handed to the converter.
                    var original = ((MsgHead.V2006_05_24.MsgHead)this.Message).Clone();
                    this.msgHeadConvertedClone = (MsgHead.V2006_05_24.MsgHead)converter.ConvertDocument(original.Untyped);
                }

                return this.msgHeadConvertedClone;
            }
        }

        public bool HasDeliveredAmount
        {
            get
            {
                // Checks in turn Handelsvare Antall, Legemiddel Antall and Legemiddel Mengde.V;
                // the first positive one gives true. E.g. both counts null and Mengde.V 2.5 gives
                // true, while all zero or missing gives false.
                if (this.Utlevering.ReseptDokHandelsvare?.Antall != null && this.Utlevering.ReseptDokHandelsvare.Antall.Value > 0)
                {
                    return true;
                }

                if (this.Utlevering.ReseptDokLegemiddel?.Antall != null && this.Utlevering.ReseptDokLegemiddel.Antall.Value > 0)
                {
                    return true;
                }

                if (this.Utlevering.ReseptDokLegemiddel?.Mengde?.V != null && this.Utlevering.ReseptDokLegemiddel.Mengde.V > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public DeliveryDetail DeliveryDetail
        {
            get
            {
                // Returns null when nothing was delivered; GenDate may itself be null and is
                // passed on as it is.
                if (this.HasDeliveredAmount)
                {
                    var time = this.MessageClone?.MsgInfo?.GenDate;
                    return DeliveryDetail.FromDelivery(this.Utlevering, this.Ref10Id, time);
                }

                return null;
            }
        }
    }
}
