namespace FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="M9_7", Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AppRec))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M25_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M27_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M27_2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MV))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M4_2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M96kj))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M4_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M5))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_5))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_6))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M24_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M24_2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M95kj))]
    public class M9_7 : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private object dokumentField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public object dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
    }
}
