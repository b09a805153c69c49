/*
 * Group of eight independent bool flags reached through PasientStatus.KJEndringer. Nothing in the
 * type links one flag to another, so any combination can be sent. Because each member is a plain
 * bool, an omitted flag deserializes as false.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientStatusKJEndringer", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class PasientStatusKJEndringer {
        
        /// <summary>
        /// Members are written in ordinal name order, not declaration order: LIBapotek, LIBlege,
        /// LIButlevering, Resept, SvarSLV, SøknadSLV, Tilbakekalling, Utlevering. SvarSLV precedes
        /// SøknadSLV because 'v' sorts below 'ø'.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIButlevering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIBapotek {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIBlege {
            get;
            set;
        }
        
        /// <summary>
        /// The element name contains ø and is taken from the property name verbatim.
        /// Transliterating or renaming it changes the name the peer must match.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SøknadSLV {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Tilbakekalling {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Utlevering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Resept {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SvarSLV {
            get;
            set;
        }
    }
}
