using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Common.ClientServerApi.Epj
{
    /// <summary>
    /// A prescription handed in by the EPJ (through the EPJ API), converted to the M1 prescription
    /// documents it is written from.
    /// </summary>
    [DataContract]
    public class EpjResept
    {
        /// <summary>
        /// The documents are held as XML (they are no data contracts) and converted to the typed
        /// document on every read; null clears them.
        /// </summary>
        [DataMember]
        private XElement reseptDokLegemiddel;

        [DataMember]
        private XElement reseptDokHandelsvare;

        /// <summary>
        /// The id given by the EPJ; null when it gave none (a new id is made when the M1 is built).
        /// </summary>
        [DataMember]
        public string ReseptId { get; set; }

        [DataMember]
        public DateTime PrescriptionDate { get; set; }

        public ReseptDokLegemiddel ReseptDokLegemiddel
        {
            get { return reseptDokLegemiddel == null ? null : (ReseptDokLegemiddel)reseptDokLegemiddel; }
            set { reseptDokLegemiddel = value?.Untyped; }
        }

        public ReseptDokHandelsvare ReseptDokHandelsvare
        {
            get { return reseptDokHandelsvare == null ? null : (ReseptDokHandelsvare)reseptDokHandelsvare; }
            set { reseptDokHandelsvare = value?.Untyped; }
        }
    }
}
