/*
 * Declares data-contract classes that WCF's DataContractSerializer reads and writes as XML. They
 * hold no logic, only auto-properties marked as data members. All thirteen contracts share one
 * namespace. Each class's DataContract Name fixes its element name, so renaming the C# class
 * leaves the wire format alone, but renaming a property changes it because no member sets its own
 * Name. ImportPasient is the root of the largest graph: a Pasient, a ReseptHistorikk, and lists of
 * Resept, CAVE, StruktutertReseptHistorikk and HelfoSoknad entries. Pasient in turn nests
 * MedisinskInfo with its Maling list, plus a list of AnsvarligLege.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Core.AppServer.WebServices.EpjApi {
    /// <summary>
    /// DebuggerStepThroughAttribute, on every class here, makes the debugger step over these
    /// property accessors instead of into them; it has no effect on serialization.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Virkestoff", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Virkestoff {
        /// <summary>
        /// With no Name or Order on DataMemberAttribute, each element is named after its property
        /// and members are written in alphabetical order, not source order. For example, in
        /// LegemiddelMerkevare the order is ATCKode, LegemiddelId, LegemiddelNavn, Virkestoff.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffId { get; set; }
        
        /// <summary>
        /// No member sets IsRequired, so a missing element does not fail deserialization; the
        /// property keeps its default, here null for the string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffNavn { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LegemiddelMerkevare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class LegemiddelMerkevare {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV ATCKode { get; set; }
        
        /// <summary>
        /// Here Virkestoff is a list, while CAVE.Virkestoff holds a single Virkestoff; both reuse
        /// the same contract type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Virkestoff> Virkestoff { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ATC", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class ATC {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV ATCKode { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CAVE", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class CAVE {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId { get; set; }
        
        /// <summary>
        /// A Nullable&lt;bool&gt; can stay null when the element is absent, so "not given" is kept
        /// apart from false; Innaktiv works the same way.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HjelpestoffReaksjon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE { get; set; }
        
        /// <summary>
        /// RegisteringsDato is a non-nullable DateTime, so it is always written out. If it is
        /// missing when reading, the property stays at default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisteringsDato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signatur { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Innaktiv { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LegemiddelMerkevare LegemiddelMerkevare { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Virkestoff Virkestoff { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ATC ATC { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV Reaksjon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV Kilde { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StruktutertReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StruktutertReseptHistorikk {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType { get; set; }
        
        /// <summary>
        /// DataContractSerializer writes byte[] members as base64 text and decodes them back to raw
        /// bytes when reading.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Legemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Legemiddel {
        /// <summary>
        /// Despite the B64 suffix, these properties hold the decoded bytes. The base64 form exists
        /// only in the serialized XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Naringsmiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Naringsmiddel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV ProduktGruppe { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HelfoSoknad", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class HelfoSoknad {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV RefHjemmel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV RefKode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInnvilget { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GyldigTil { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class ImportPasient {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SamtykkeM96 { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Pasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Pasient {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CS Kjonn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CS Nasjonalitet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.EpjApi.KITH.Ident> Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.Address Adresse { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.EpjApi.KITH.TeleCom> Telekommunikasjon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Frikort { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.Utlending Utlending { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MedisinskInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class MedisinskInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Maling> Maling { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Maling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Maling {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV Type { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.PQ Verdi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class AnsvarligLege {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CV Spesialitet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.EpjApi.KITH.CS Rolle { get; set; }
    }
}
