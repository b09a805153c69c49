/*
 * Per-patient status record returned in the LesPasientStatusSvar list. It holds a PasientXxxId
 * with an UkjentPasientXxxId flag, last-update details, a KreverOppmerksomhet flag, and two nested
 * flag groups: PasientStatusKJEndringer and PasientStatusLokaleEndringer. Because the members have
 * no Order, they go on the wire sorted by name, not in the order declared.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class PasientStatus {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId {
            get;
            set;
        }
        
        /// <summary>
        /// Plain bool, so an absent element reads as false and cannot be told apart from an
        /// explicit false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UkjentPasientXxxId {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so null is a valid value and must be handled. This differs from
        /// NesteInrKontroll, whose dates fall back to DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteOppdatering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SistEndretAv {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KreverOppmerksomhet {
            get;
            set;
        }
        
        /// <summary>
        /// Both nested groups are reference types and come back null when omitted. Check for null
        /// before reading their flags.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientStatusKJEndringer KJEndringer {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientStatusLokaleEndringer LokaleEndringer {
            get;
            set;
        }
    }
}
