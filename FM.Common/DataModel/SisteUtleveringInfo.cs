/*
 * Wraps a stored SisteUtlevering XML document and exposes data read from the Utlevering document
 * embedded in it as bytes. On first use the document is cast, cloned and its embedded bytes parsed
 * as UTF-8 XML. Those bytes pass through the IRootDocumentConverter resolved from StructureMap and
 * are written back into the clone, which is cached. The remaining properties read the clone's
 * bytes again on each access.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using StructureMap;

namespace FM.Common.DataModel
{
    [DataContract]
    public class SisteUtleveringInfo : IGetProcessedForDeliveryInfo
    {
        /// <summary>
        /// Lazily filled cache. Document stays untouched, and only the clone carries the converted
        /// bytes.
        /// </summary>
        private SisteUtlevering sisteUtleveringDocumentClone;
        
        public SisteUtleveringInfo(XElement sisteUtlevering, DateTime? lastM253GenDate)
        {
            Document = sisteUtlevering;
            LastM253GenDate = lastM253GenDate;
        }

        [DataMember]
        private XElement Document { get; set; }

        /// <summary>
        /// Not a data member, so serialization does not carry it. It only reaches DeliveryDetail.
        /// </summary>
        private DateTime? LastM253GenDate { get; set; }

        public SisteUtlevering SisteUtleveringDocumentClone
        {
            get
            {
                // Without a Document the clone stays null, so the properties that read it need a
                // non-null document.
                if (sisteUtleveringDocumentClone == null && Document != null)
                {
                    var clone = (SisteUtlevering) ((SisteUtlevering)Document).Clone();
                    var converter = ObjectFactory.GetInstance<IRootDocumentConverter>();
                    var utlevering = (Utlevering.V2013_10_08.Utlevering)converter.ConvertDocument(XElement.Parse(System.Text.Encoding.UTF8.GetString(clone.UtleveringB64)));

                    clone.UtleveringB64 = System.Text.Encoding.UTF8.GetBytes(utlevering.Untyped.ToString());

                    sisteUtleveringDocumentClone = clone;
                }

                return sisteUtleveringDocumentClone;
            }
        }

        /// <summary>
        /// Parses the clone's bytes into a new Utlevering on every access, so repeated reads are
        /// independent copies.
        /// </summary>
        public Utlevering.V2013_10_08.Utlevering Utlevering => (Utlevering.V2013_10_08.Utlevering)XElement.Parse(System.Text.Encoding.UTF8.GetString(SisteUtleveringDocumentClone.UtleveringB64));

        public string Id => Utlevering.ReseptId;

        public bool Annullering => Utlevering.Annullering;

        /// <summary>
        /// Null unless the delivery is marked Annullering.
        /// </summary>
        public string AnnuleringsId => !Annullering ? null : Utlevering.AnnulleringsId;

        public string Ref10Id => SisteUtleveringDocumentClone.RefM10;

        public bool HasDeliveredAmount
        {
            get
            {
                // True if ReseptDokHandelsvare or ReseptDokLegemiddel has Antall above zero, or
                // ReseptDokLegemiddel has Mengde.V above zero. For example, a Legemiddel with
                // Antall null and Mengde.V of 2.5 counts. A null Mengde.V compares false.
                return 
                    ((Utlevering.ReseptDokHandelsvare != null && Utlevering.ReseptDokHandelsvare.Antall.HasValue &&
                      Utlevering.ReseptDokHandelsvare.Antall > 0)
                     || (Utlevering.ReseptDokLegemiddel != null && Utlevering.ReseptDokLegemiddel.Antall.HasValue &&
                         Utlevering.ReseptDokLegemiddel.Antall > 0)
                     || (Utlevering.ReseptDokLegemiddel != null && Utlevering.ReseptDokLegemiddel.Mengde != null &&
                         Utlevering.ReseptDokLegemiddel.Mengde.V > 0));
            }
        }

        /// <summary>
        /// Null whenever HasDeliveredAmount is false.
        /// </summary>
        public DeliveryDetail DeliveryDetail 
            => HasDeliveredAmount 
                ? DeliveryDetail.FromDelivery(Utlevering, Ref10Id, LastM253GenDate) 
                : null;
    }
}
