/*
 * Groups the Inr values, three dates and a Kommentar into a data contract that Resept exposes
 * through its AkInformasjon property. Each property reads or writes its field with no check, so
 * nothing here enforces that InrMinimum is at most InrMaximum or that Inr lies between them. No
 * DataMember sets Order, so members serialize in ordinal name order: DatoInrKontroll,
 * DatoNesteDosekontroll, DatoNesteInrKontroll, Inr, InrMaximum, InrMinimum, Kommentar.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class AkInformasjon {
        
        /// <summary>
        /// Inr is nullable, so an unset value goes out as a nil element and comes back as null,
        /// unlike the two limits below.
        /// </summary>
        private System.Nullable<decimal> inrField;

        /// <summary>
        /// The three dates here are nullable. Any left null is written as nil rather than omitted,
        /// because EmitDefaultValue is not turned off.
        /// </summary>
        private System.Nullable<System.DateTime> datoInrKontrollField;

        /// <summary>
        /// InrMinimum and InrMaximum are plain decimals. An absent element leaves them at 0, so a
        /// real 0 cannot be told apart from a value that was not sent.
        /// </summary>
        private decimal inrMinimumField;

        private decimal inrMaximumField;

        private System.Nullable<System.DateTime> datoNesteInrKontrollField;

        private string kommentarField;

        private System.Nullable<System.DateTime> datoNesteDosekontrollField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Inr
        {
            get
            {
                return this.inrField;
            }
            set
            {
                this.inrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInrKontroll {
            get {
                return this.datoInrKontrollField;
            }
            set {
                this.datoInrKontrollField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMinimum {
            get {
                return this.inrMinimumField;
            }
            set {
                this.inrMinimumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMaximum {
            get {
                return this.inrMaximumField;
            }
            set {
                this.inrMaximumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteInrKontroll {
            get {
                return this.datoNesteInrKontrollField;
            }
            set {
                this.datoNesteInrKontrollField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteDosekontroll {
            get {
                return this.datoNesteDosekontrollField;
            }
            set {
                this.datoNesteDosekontrollField = value;
            }
        }
    }
}
