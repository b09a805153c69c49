/*
 * Plain classes that DataContractSerializer maps to and from the register's XML. Every type and
 * member sits in the one HPRv2 namespace, and each element takes its name from its property name.
 * Search and lookup results arrive as Person objects. Each Person holds its Godkjenning entries,
 * whose Periode, Kode, Rekvisisjonsrett and Spesialitet children hang below them, and its
 * FysiskAdresse list. A search is sent as one Søkeparametre and answered by a PaginertResultatsett
 * carrying Person objects and a count. Members with no Order are written in alphabetical order, so
 * renaming a property changes both its element name and its position.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Core.Repositories.HpRegistryWebService
{
    // The data contracts of the health personnel register's web service (IHPR2Service), with the members
    // HpRegistryWebServiceImpl and WcfHpRegistryService read and write; the types the service contract only
    // names (sent or returned by operations this program does not call) carry no members.

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Periode
    {
        /// <summary>
        /// Fra is a non-nullable DateTime, so an absent element leaves DateTime.MinValue. Til is
        /// nullable and stays null when the element is absent.
        /// </summary>
        [DataMember] public DateTime Fra { get; set; }
        [DataMember] public DateTime? Til { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Kode
    {
        /// <summary>
        /// Aktiv is a plain bool, so an absent element reads as false rather than unknown.
        /// </summary>
        [DataMember] public bool Aktiv { get; set; }
        [DataMember] public string Beskrivelse { get; set; }
        [DataMember] public string Verdi { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Person
    {
        /// <summary>
        /// A missing element leaves HPRNummer at 0. The element name keeps this exact casing,
        /// unlike HprNummer in Søkeparametre, and the serializer matches names case-sensitively.
        /// </summary>
        [DataMember] public int HPRNummer { get; set; }
        [DataMember] public string Fornavn { get; set; }
        [DataMember] public string Mellomnavn { get; set; }
        [DataMember] public string Etternavn { get; set; }
        /// <summary>
        /// Arrays stay null rather than empty when their element is absent, so both need a null
        /// check before they are enumerated.
        /// </summary>
        [DataMember] public Godkjenning[] Godkjenninger { get; set; }
        [DataMember] public FysiskAdresse[] FysiskeAdresser { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class FysiskAdresse
    {
        [DataMember] public string Gateadresse { get; set; }
        [DataMember] public string Postboks { get; set; }
        [DataMember] public string Postkode { get; set; }
        [DataMember] public string Poststed { get; set; }
        /// <summary>
        /// The address kind arrives as a whole Kode with value, description and active flag, not as
        /// a plain string.
        /// </summary>
        [DataMember] public Kode Type { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Godkjenning
    {
        [DataMember] public Periode Gyldig { get; set; }
        [DataMember] public Kode Helsepersonellkategori { get; set; }
        /// <summary>
        /// Either array can be null. Each entry carries its own Gyldig period, apart from the
        /// approval's own Gyldig.
        /// </summary>
        [DataMember] public Rekvisisjonsrett[] Rekvisisjonsretter { get; set; }
        [DataMember] public Spesialitet[] Spesialiteter { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Rekvisisjonsrett
    {
        [DataMember] public Periode Gyldig { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Spesialitet
    {
        [DataMember] public Periode Gyldig { get; set; }
        [DataMember] public Kode Type { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Søkeparametre
    {
        [DataMember] public string FullTekst { get; set; }
        [DataMember] public int? HprNummer { get; set; }
        [DataMember] public string[] Helsepersonellkategorier { get; set; }
        [DataMember] public string[] Rekvisisjonsretter { get; set; }
        [DataMember] public Periode Periode { get; set; }
        [DataMember] public Periode RekvisisjonsrettPeriode { get; set; }
        /// <summary>
        /// These two non-nullable ints are always written, as 0 when left unset. The nullable
        /// HprNummer and the null arrays and periods are written as nil elements instead.
        /// </summary>
        [DataMember] public int ResultaterPerSide { get; set; }
        [DataMember] public int Side { get; set; }
    }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class PaginertResultatsett
    {
        /// <summary>
        /// Personer stays null when the answer has no element for it.
        /// </summary>
        [DataMember] public Person[] Personer { get; set; }
        [DataMember] public int ResultaterTotalt { get; set; }
    }

    /// <summary>
    /// Having no DataMember, these types are written as empty elements, and any content the service
    /// sends inside them is skipped when they are read.
    /// </summary>
    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Suspensjonsperiode { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Tilleggskompetanse { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Utdannelse { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Utdanningsinstitusjon { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class AlternativId { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Vilkår { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class Endringslogginnslag { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class EksportData { }

    [DataContract(Namespace = "http://schemas.nhn.no/reg/HPRv2")]
    public class LagretSøk { }
}
