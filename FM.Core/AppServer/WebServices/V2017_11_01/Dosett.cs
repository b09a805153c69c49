/*
 * Bundles the inputs of a Dosett contract: a PasientListe, a DosettType, two nullable flags and a
 * start date. It holds data only, and each property passes its field straight through. Members
 * serialize in ordinal name order: DosettType, ForsteDoseringsDato, KunDosettLegemidler,
 * MedSeponert, Pasienter.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dosett", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Dosett {
        
        private PasientListe pasienterField;
        
        private DosettType dosettTypeField;
        
        /// <summary>
        /// Both flags are nullable. Null is written as nil, which lets a receiver tell "not given"
        /// apart from false.
        /// </summary>
        private System.Nullable<bool> medSeponertField;
        
        private System.Nullable<bool> kunDosettLegemidlerField;
        
        /// <summary>
        /// ForsteDoseringsDato is a non-nullable DateTime. If it is never set, the contract sends
        /// DateTime.MinValue (year 1) rather than leaving the element out.
        /// </summary>
        private System.DateTime forsteDoseringsDatoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get {
                return this.pasienterField;
            }
            set {
                this.pasienterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DosettType DosettType {
            get {
                return this.dosettTypeField;
            }
            set {
                this.dosettTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedSeponert {
            get {
                return this.medSeponertField;
            }
            set {
                this.medSeponertField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KunDosettLegemidler {
            get {
                return this.kunDosettLegemidlerField;
            }
            set {
                this.kunDosettLegemidlerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ForsteDoseringsDato {
            get {
                return this.forsteDoseringsDatoField;
            }
            set {
                this.forsteDoseringsDatoField = value;
            }
        }
    }
}
