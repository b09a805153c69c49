/*
 * A typeForesporsel request that adds a Pasient, a list of CAVE entries and a nullable
 * ErstatteAlle flag. The list uses the same CAVE type as LesCaveSvar.CAVE, so entries read from
 * one reply can be put straight into this request.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class SkrivCave : typeForesporsel {
        
        private Pasient pasientField;
        
        private System.Collections.Generic.IList<CAVE> cAVEField;
        
        /// <summary>
        /// Nullable flag: null is written as nil, so a receiver sees three distinct inputs: true,
        /// false, or not given.
        /// </summary>
        private System.Nullable<bool> erstatteAlleField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ErstatteAlle {
            get {
                return this.erstatteAlleField;
            }
            set {
                this.erstatteAlleField = value;
            }
        }
    }
}
