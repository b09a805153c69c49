/*
 * Declares three small contracts. ATC wraps a single coded ATCKode, and ReseptHistorikk wraps one
 * byte array. ImportPasientInfo holds the list of ImportPasient bundles, and each bundle then
 * branches out into patient, Resept, CAVE and application entries.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ATC", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class ATC {
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV aTCKodeField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV ATCKode {
            get {
                return this.aTCKodeField;
            }
            set {
                this.aTCKodeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class ReseptHistorikk {
        
        private byte[] valueField;

        /// <summary>
        /// XmlText takes effect only under XmlSerializer, where the bytes become the base64 text
        /// content of the ReseptHistorikk element. DataContractSerializer ignores it and writes a
        /// Value child element instead.
        /// </summary>
        [global::System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ImportPasientInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class ImportPasientInfo {
        
        /// <summary>
        /// Stays null when the element is absent, so callers must check for null before iterating.
        /// </summary>
        private System.Collections.Generic.IList<ImportPasient> importPasientField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<ImportPasient> ImportPasient {
            get {
                return this.importPasientField;
            }
            set {
                this.importPasientField = value;
            }
        }
    }
}
