/*
 * Describes one CAVE registration as a DataContractSerializer contract in the versioned epjapi
 * namespace. The product is referenced through LegemiddelMerkevare, Virkestoff and ATC, and the
 * reaction is described through KITH coded values. CAVEOppdaget nests inside CAVE to record when
 * the reaction was detected. No member sets IsRequired or Order. Elements are therefore written
 * alphabetically whatever the declaration order, and an absent element leaves its property at the
 * default.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26 {
    using System.Runtime.Serialization;
    using System;
    using FM.Core.AppServer.WebServices.V2019_07_26.KITH;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CAVE", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class CAVE {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HjelpestoffReaksjon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE { get; set; }
        
        /// <summary>
        /// Unlike the nullable flags, this DateTime is always written. If the element is missing on
        /// read it stays at DateTime.MinValue rather than null, so a reader cannot tell an absent
        /// date from that value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisteringsDato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signatur { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Innaktiv { get; set; }
        
        /// <summary>
        /// LegemiddelMerkevare, Virkestoff and ATC are three separate optional members. Nothing
        /// here requires exactly one of them, so readers should null-check each.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LegemiddelMerkevare LegemiddelMerkevare { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Virkestoff Virkestoff { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ATC ATC { get; set; }
        
        /// <summary>
        /// Reaksjon, Kilde and Sannsynlighet use the KITH CV type, while Alvorlighetsgrad below
        /// uses CS.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV Reaksjon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV Kilde { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS Alvorlighetsgrad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV Sannsynlighet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Avkreftet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CAVEOppdaget Oppdaget { get; set; }
    }
    
    /// <summary>
    /// Dato, Alder, IkkeOppgitt and Ukjent are all nullable and independent, so any mix may arrive.
    /// A null member is written as a nil element rather than left out, because EmitDefaultValue
    /// stays at its default of true.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CAVEOppdaget", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class CAVEOppdaget {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Dato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Alder { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IkkeOppgitt { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Ukjent { get; set; }
    }
}
