/*
 * Carries one Helfo application: the applicant's HPR id and name, two KITH.CV references, the
 * product as a Legemiddel or a Naringsmiddel member, and the grant and expiry dates. ImportPasient
 * holds a list of these.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HelfoSoknad", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class HelfoSoknad {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefHjemmel {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefKode {
            get;
            set;
        }
        
        /// <summary>
        /// Legemiddel and Naringsmiddel are separate members. Nothing in this class makes them
        /// exclusive, so a reader should check each one for null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel {
            get;
            set;
        }
        
        /// <summary>
        /// Both dates are nullable, so a missing DatoInnvilget or GyldigTil reads as null instead
        /// of DateTime.MinValue. A null GyldigTil therefore only means that no value was sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInnvilget {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GyldigTil {
            get;
            set;
        }
    }
}
