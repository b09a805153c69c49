/*
 * Contract carried by Utskrift that holds a PasientListe and an optional TaMedNibFib flag.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vib", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class Vib {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so omitting it yields null rather than false. Readers must choose what null
        /// means.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TaMedNibFib {
            get;
            set;
        }
    }
}
