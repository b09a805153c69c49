/*
 * Request contract derived from typeForesporsel. It carries one Pasient, lists of Resept and CAVE,
 * a ReseptHistorikk and an optional SkrivResepterTilVib switch. Any typeForesporsel members are
 * written first, and these follow in name order.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class SkrivPasient : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }

        /// <summary>
        /// Nullable&lt;bool&gt; has three states: null when left out, plus explicit true and false.
        /// Readers must decide what null means instead of treating it as false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SkrivResepterTilVib {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get;
            set;
        }
        
        /// <summary>
        /// Single reference member, null when omitted, unlike the two list members around it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk {
            get;
            set;
        }
        
        /// <summary>
        /// The property, its element and the list's item type all share the name CAVE.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get;
            set;
        }
    }
}
