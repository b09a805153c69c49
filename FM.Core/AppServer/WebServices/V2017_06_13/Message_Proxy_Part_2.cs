/*
 * Defines request and response contracts for several read calls. Requests derive from
 * typeForesporsel and inherit its LoginInfo, adding only what each call needs: nothing for
 * LesAntallMeldingerForSignering and LesVarslinger, a Pasient for LesSisteVibCaveOppdatering, and
 * a Pasient plus a date for LesTakst. Responses derive from typeSvar, so Returkode and the two
 * error strings travel ahead of their own members: two counts, a CAVE list or a Varsling list.
 * Each Varsling pairs a message and sender with the Pasient it concerns.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    /// <summary>
    /// Adds no members, so its serialized body is only the inherited LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSignering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesAntallMeldingerForSignering : typeForesporsel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSigneringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesAntallMeldingerForSigneringSvar : typeSvar {
        
        /// <summary>
        /// Plain int. An absent element leaves 0, so a count of zero and a missing count look the
        /// same to the reader.
        /// </summary>
        private int antallM1Field;
        
        private int antallM5Field;

        /// <summary>
        /// Base typeSvar members are written first, in name order, and then this class's members:
        /// Feilmelding, InternFeilmelding, Returkode, AntallM1, AntallM5.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM1 {
            get {
                return this.antallM1Field;
            }
            set {
                this.antallM1Field = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM5 {
            get {
                return this.antallM5Field;
            }
            set {
                this.antallM5Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdatering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesSisteVibCaveOppdatering : typeForesporsel {
        
        /// <summary>
        /// The Pasient travels in the request body next to the inherited LoginInfo. A null Pasient
        /// is written as a nil element rather than left out.
        /// </summary>
        private Pasient pasientField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesCaveSvar : typeSvar {
        
        /// <summary>
        /// Null when the response holds no CAVE element, and an empty list when the element arrives
        /// with no items. Callers must handle both cases.
        /// </summary>
        private System.Collections.Generic.IList<CAVE> cAVEField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
    }
    
    /// <summary>
    /// Like LesAntallMeldingerForSignering, adds nothing beyond the inherited LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesVarslinger", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesVarslinger : typeForesporsel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesVarslingerSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesVarslingerSvar : typeSvar {
        
        private System.Collections.Generic.IList<Varsling> varslingField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Varsling> Varsling {
            get {
                return this.varslingField;
            }
            set {
                this.varslingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Varsling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Varsling {
        
        /// <summary>
        /// VarslingId is a plain string. Nothing here checks that it is unique within a
        /// LesVarslingerSvar list.
        /// </summary>
        private string varslingIdField;
        
        /// <summary>
        /// This is the full Pasient contract, so its nested codes and lists come along with each
        /// Varsling.
        /// </summary>
        private Pasient pasientField;
        
        private string meldingField;
        
        private string avsenderField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get {
                return this.varslingIdField;
            }
            set {
                this.varslingIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Avsender {
            get {
                return this.avsenderField;
            }
            set {
                this.avsenderField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesTakst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesTakst : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// Non-nullable DateTime. A request built without setting Dato sends DateTime.MinValue
        /// instead of omitting the element.
        /// </summary>
        private System.DateTime datoField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
    }
}
