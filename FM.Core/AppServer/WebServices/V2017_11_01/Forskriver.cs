/*
 * Identifies a prescriber with three strings: BrukerNavn, FullNavn and HprId. Resept attaches one
 * through its Forskriver property. The class only stores and returns the values and checks no
 * format or length.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Forskriver", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Forskriver {
        
        private string brukerNavnField;
        
        private string fullNavnField;
        
        /// <summary>
        /// HprId is stored as text, so leading zeros and any other characters pass through
        /// unchanged.
        /// </summary>
        private string hprIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullNavn {
            get {
                return this.fullNavnField;
            }
            set {
                this.fullNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get {
                return this.hprIdField;
            }
            set {
                this.hprIdField = value;
            }
        }
    }
}
