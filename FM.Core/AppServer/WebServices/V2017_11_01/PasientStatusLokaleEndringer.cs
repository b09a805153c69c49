/*
 * Group of ten independent bool flags reached through PasientStatus.LokaleEndringer. None is
 * derived from another, and an omitted element reads as false. The type has no base class, so only
 * these ten elements are written.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientStatusLokaleEndringer", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class PasientStatusLokaleEndringer {
        
        /// <summary>
        /// Element names copy the property names exactly, including the lower-case first letters
        /// used here. Changing the casing changes the wire name. Ordinal sorting writes the
        /// capitalized members first: EndringMDpakking, Ikkehandterteforskrivninger,
        /// M25oppmerksomhet. Then come forskrivningskladd, importkladd, manglerLIBsignering,
        /// meldingklartilsignering, negativsvarfraHelfo, negativtsvarfraSLV and seponeringskladd.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool manglerLIBsignering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool importkladd {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool negativtsvarfraSLV {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool negativsvarfraHelfo {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool meldingklartilsignering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool seponeringskladd {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool forskrivningskladd {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Ikkehandterteforskrivninger {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndringMDpakking {
            get;
            set;
        }
        
        /// <summary>
        /// As with the other flags, sending false and omitting the element give the same
        /// deserialized result.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool M25oppmerksomhet {
            get;
            set;
        }
    }
}
