/*
 * Declares the contracts for CAVE entries and structured prescription history, which ImportPasient
 * in the sibling file holds as lists. A CAVE entry can point at a LegemiddelMerkevare, a
 * Virkestoff and an ATC, each an optional reference. LegemiddelMerkevare itself holds a list of
 * Virkestoff, so that contract appears both directly and nested. The classes carry no logic and
 * share one contract namespace with the sibling file.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Virkestoff", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class Virkestoff {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffNavn { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LegemiddelMerkevare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class LegemiddelMerkevare {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Virkestoff> Virkestoff { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ATC", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class ATC {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode { get; set; }
    }

    /// <summary>
    /// Nothing here requires exactly one of LegemiddelMerkevare, Virkestoff or ATC to be set; any
    /// that is absent from the message deserializes as null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CAVE", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class CAVE {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId { get; set; }

        /// <summary>
        /// Nullable, like Innaktiv, so an absent flag can be told apart from false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HjelpestoffReaksjon { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE { get; set; }

        /// <summary>
        /// RegisteringsDato is a non-nullable DateTime, so an entry read without it holds
        /// DateTime.MinValue rather than null.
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
        public KITH.CV Reaksjon { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Kilde { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StruktutertReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class StruktutertReseptHistorikk {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType { get; set; }

        /// <summary>
        /// The payload is raw bytes carried as base64 in XML. ReseptType is free text, and nothing
        /// here ties the two together or checks the bytes against it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept { get; set; }
    }
}
