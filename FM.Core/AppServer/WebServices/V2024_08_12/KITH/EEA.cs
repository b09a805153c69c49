/*
 * Holds EEA card details: a CS EEADok code, the EEACardId and EEAId strings, the trygdekontor name
 * and number, and a validity window. It uses its own contract namespace, distinct from the other
 * KITH types here.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EEA", Namespace="http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class EEA
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS EEADok
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEACardId
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEAId
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNavn
        {
            get; set;
        }

        /// <summary>
        /// EEATrygdekontorNr is a string, so leading zeros are kept and no numeric check is
        /// applied.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNr
        {
            get; set;
        }

        /// <summary>
        /// Both validity bounds are non-nullable DateTime values, so a missing one reads as
        /// DateTime.MinValue. Nothing here checks that EEAGyldighetFra falls before EEAGyldighet.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighetFra
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighet {
            get; set;
        }
}
}
