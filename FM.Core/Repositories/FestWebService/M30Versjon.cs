namespace FM.Core.Repositories.FestWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://slv.no/fest/2.0/messages")]
    public partial class M30Versjon {
        
        private string namespaceField;
        
        private System.DateTime gyldigTilField;
        
        private bool gyldigTilFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime GyldigTil {
            get {
                return this.gyldigTilField;
            }
            set {
                this.gyldigTilField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigTilSpecified {
            get {
                return this.gyldigTilFieldSpecified;
            }
            set {
                this.gyldigTilFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://slv.no/fest/2.0/messages")]
    public partial class Filter {
        
        private CS navnField;
        
        private string m30VersjonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string M30Versjon {
            get {
                return this.m30VersjonField;
            }
            set {
                this.m30VersjonField = value;
            }
        }
    }
}
