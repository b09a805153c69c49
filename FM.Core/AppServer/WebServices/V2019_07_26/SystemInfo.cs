/*
 * Defines the LoginInfo header shared by requests, along with two message types. typeForesporsel
 * is a base contract carrying LoginInfo, which bundles BrukerNavn, Passord, HerId, an extra KITH
 * Ident, a list of SystemInfo and a Driftsleverandor contact. LesCave extends typeForesporsel with
 * a Pasient, and LesSisteVibCaveOppdateringSvar extends typeSvar with four nullable timestamps.
 * The serializer writes base-class members before derived ones, so a LesCave message has LoginInfo
 * ahead of Pasient.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26 {
    using System.Runtime.Serialization;
    using System;
    using FM.Core.AppServer.WebServices.V2019_07_26.KITH;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SystemInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Navn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Versjon { get; set; }
        
        /// <summary>
        /// SisteOppdatering is a non-nullable DateTime, so it is always sent and reads as
        /// DateTime.MinValue if missing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SisteOppdatering { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Driftsleverandor", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Driftsleverandor {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeverandorNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KontaktNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KontaktTelefon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KontaktEpost { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LoginInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HerId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.Ident AdditionalId { get; set; }
        
        /// <summary>
        /// This is a list, so several SystemInfo entries can be sent. The contract does not reject
        /// duplicate Kode values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<SystemInfo> SystemInfo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Driftsleverandor Driftsleverandor { get; set; }
    }
    
    /// <summary>
    /// Any class derived from this one, as LesCave is, carries LoginInfo, serialized before the
    /// subclass's own members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeForesporsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoginInfo LoginInfo { get; set; }
    }
    
    /// <summary>
    /// Adds a Pasient, the same contract used in ImportPasient, after the inherited LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesCave : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }
    }
    
    /// <summary>
    /// The four timestamps are independent nullable members. SisteOppdateringMax is not computed
    /// from the other three by this class, so a sender must fill it explicitly.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesSisteVibCaveOppdateringSvar : typeSvar {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteVibOppdatering { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteCaveOppdatering { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteTakstOppdatering { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteOppdateringMax { get; set; }
    }
}
