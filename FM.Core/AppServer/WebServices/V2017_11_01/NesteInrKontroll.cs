/*
 * Contract pairing a Start and a Slutt DateTime, carried by AkJournalListe.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NesteInrKontroll", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class NesteInrKontroll {
        
        /// <summary>
        /// Both members are non-nullable. An absent element therefore reads as DateTime.MinValue
        /// rather than null. Nothing here checks that Start comes before Slutt.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Start {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Slutt {
            get;
            set;
        }
    }
}
