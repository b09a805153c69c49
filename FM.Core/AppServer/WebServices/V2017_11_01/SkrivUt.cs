/*
 * Request contract derived from typeForesporsel. It carries an Utskrift, an Organisasjon and an
 * optional BrukStandardPrinter flag. Utskrift in turn holds the Dosett, AkJournal, AkJournalListe
 * and Vib payloads.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUt", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class SkrivUt : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Utskrift Utskrift {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get;
            set;
        }
        
        /// <summary>
        /// Null means the sender gave no choice, which is distinct from an explicit false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BrukStandardPrinter {
            get;
            set;
        }
    }
}
