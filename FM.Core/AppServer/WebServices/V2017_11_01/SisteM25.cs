/*
 * Pairs a string Id with a nullable Timestamp. LesVarerIBrukSvar returns one as its SisteM25
 * member.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SisteM25", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class SisteM25 {
        
        private string idField;
        
        /// <summary>
        /// Nullable, so a reply without a time deserializes to null here rather than to
        /// DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> timestampField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
}
