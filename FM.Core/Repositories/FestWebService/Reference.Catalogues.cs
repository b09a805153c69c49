// The FEST 2.5 (M30 2013-10-08) catalogue types the service proxy's FEST message (Reference.cs) names and that stand in
// none of its files: the substance, substance-medication, merchandise and diagnosis catalogues and the parts of a
// package. Made as the proxy's generated classes beside them are, element by element after the M30/forskrivning
// 2013-10-08 typed model in FM.Common (Virkestoff, LegemiddelVirkestoff, OppfHandelsvare, Diagnose, Behandling,
// Legemiddelforslag, Pakningsinfo, ...), so that the whole message deserializes.
#pragma warning disable 1591

namespace FM.Core.Repositories.FestWebService {

    /// <summary>
    /// Serializable, DebuggerStepThrough and DesignerCategory touch only binary serialization,
    /// debugger stepping and the designer; XmlSerializer reads the XmlType attribute. AnonymousType
    /// means no schema type name is written as xsi:type, so the class is bound to the element that
    /// holds it. The members of typeEnkeltoppforingFest are read and written before the ones
    /// declared here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatVirkestoffOppfVirkestoffOppfVirkestoff : typeEnkeltoppforingFest {

        /// <summary>
        /// This element's namespace differs from the wrapper's. XmlSerializer matches on name and
        /// namespace, so a Virkestoff element in the wrapper's namespace is skipped as unknown and
        /// the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        public Virkestoff Virkestoff { get; set; }
    }

    /// <summary>
    /// Virkestoff has the same namespace as the element that carries it, so its Id, Navn and
    /// RefVirkestoff children are read in that namespace too.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class Virkestoff {

        /// <summary>
        /// ID and IDREF values stay plain strings and the serializer links nothing, so matching an
        /// IDREF value to the Id it names is left to the code that reads the object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="ID", Order=0)]
        public string Id { get; set; }

        /// <summary>
        /// Once one member of a type has an Order, XmlSerializer requires every element member of
        /// that type to have one and uses that order to read and write them; a new member needs its
        /// own Order value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Navn { get; set; }

        /// <summary>
        /// An XmlElement on an array gives one repeated element per value, with no wrapping
        /// element; when none appear, the array stays null rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefVirkestoff", DataType="IDREF", Order=2)]
        public string[] RefVirkestoff { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatLegemiddelVirkestoffOppfLegemiddelVirkestoffOppfLegemiddelVirkestoff : typeEnkeltoppforingFest {

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        public LegemiddelVirkestoff LegemiddelVirkestoff { get; set; }
    }

    /// <summary>
    /// The inherited members of typeLegemiddel come first in the element, then Id and the sorted
    /// entries; the Order values count only within this class.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelVirkestoff : typeLegemiddel {

        [System.Xml.Serialization.XmlElementAttribute(DataType="ID", Order=0)]
        public string Id { get; set; }

        /// <summary>
        /// The array keeps document order. Sortering carries the position each entry is meant to
        /// have, and nothing here sorts by it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SortertVirkestoffMedStyrke", Order=1)]
        public LegemiddelVirkestoffSortertVirkestoffMedStyrke[] SortertVirkestoffMedStyrke { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelVirkestoffSortertVirkestoffMedStyrke {

        /// <summary>
        /// An int with no Specified partner is always written, and reads as 0 when the element is
        /// absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Sortering { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", Order=1)]
        public string RefVirkestoffMedStyrke { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatHandelsvareOppfHandelsvareOppfHandelsvare : typeEnkeltoppforingFest {

        /// <summary>
        /// Three element names share one property, and the name read picks the type: MedForbMatr
        /// gives a plain typeVare, the other two give their subclasses. On write the runtime type
        /// picks the name, so a typeVare subclass not listed here makes serialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Brystprotese", typeof(Brystprotese), Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("MedForbMatr", typeof(typeVare), Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Naringsmiddel", typeof(Naringsmiddel), Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        public typeVare Item { get; set; }
    }

    /// <summary>
    /// Brystprotese has no members of its own but still keeps its element name through a round
    /// trip: it is read as this type and written back as Brystprotese, not MedForbMatr.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class Brystprotese : typeVare {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class Naringsmiddel : typeVare {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NaringsmiddelStyrkeFormStoff StyrkeFormStoff { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class NaringsmiddelStyrkeFormStoff {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Styrke { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Form { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Stoff { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnose : typeEnkeltoppforingFest {

        /// <summary>
        /// No Namespace is given here, so the Diagnose element takes this wrapper's namespace, and
        /// its children take the nested class's namespace, which is the same. In the substance and
        /// merchandise wrappers the child sits in another namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnose Diagnose { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnose {

        [System.Xml.Serialization.XmlElementAttribute(DataType="ID", Order=0)]
        public string Id { get; set; }

        /// <summary>
        /// Diagnosekode is null when absent. As a reference member, a null value is left out on
        /// write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CV Diagnosekode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Bruksomrade { get; set; }

        /// <summary>
        /// Each Behandling holds a description and its Legemiddelforslag entries, and those hold
        /// their own IDREF lists and Doseringsforslag entries, so one diagnosis nests three levels
        /// of repeated elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Behandling", Order=3)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandling[] Behandling { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandling {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Beskrivelse { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Legemiddelforslag", Order=1)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslag[] Legemiddelforslag { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslag {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VirkestoffnavnForm { get; set; }

        /// <summary>
        /// Each value in this list and the next must equal an ID elsewhere in the same message; the
        /// serializer keeps them as text and does not resolve them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefLegemiddelVirkestoff", DataType="IDREF", Order=1)]
        public string[] RefLegemiddelVirkestoff { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RefLegemiddelMerkevare", DataType="IDREF", Order=2)]
        public string[] RefLegemiddelMerkevare { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CV Oppmerksomhet { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Doseringsforslag", Order=4)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslag[] Doseringsforslag { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelpakningPakningsinfoPakningskomponent {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CV Pakningstype { get; set; }

        /// <summary>
        /// A null Mengde is simply left out on write, so reference members need no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PQ Mengde { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Antall { get; set; }

        /// <summary>
        /// On write, Antall is emitted only when AntallSpecified is true, and on read the flag is
        /// set when the element is present. Setting Antall to 3 without the flag writes nothing; a
        /// document holding 0 gives 0 with the flag true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AntallSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelpakningPakningsinfoResept {

        /// <summary>
        /// Pakningsstr is kept as text, not a number, so the value comes through exactly as the
        /// message writes it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Varenavn { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Pakningsstr { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CV EnhetPakning { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelpakningPrisVare {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CV Type { get; set; }

        /// <summary>
        /// Pris is null when absent. GyldigFraDato and GyldigTilDato are value types, so their
        /// Specified flags, not null, tell whether they were there.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MO Pris { get; set; }

        /// <summary>
        /// DataType date writes only the day, so any time of day set here is lost on a round trip.
        /// As with Antall, the value is written only when GyldigFraDatoSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime GyldigFraDato { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigFraDatoSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime GyldigTilDato { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigTilDatoSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelpakningMarkedsforingsinfo {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VarenrUtgaende { get; set; }

        /// <summary>
        /// Each of the three dates pairs with its own Specified flag. After reading, a date whose
        /// flag stays false holds DateTime.MinValue.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime Markedsforingsdato { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarkedsforingsdatoSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime AvregDato { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvregDatoSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime MidlUtgattDato { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MidlUtgattDatoSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelpakningPreparatomtaleavsnitt {

        /// <summary>
        /// Avsnittoverskrift and Lenke are both classes, so either can be null on read and is then
        /// left out on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS Avsnittoverskrift { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LegemiddelpakningPreparatomtaleavsnittLenke Lenke { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelpakningPreparatomtaleavsnittLenke {

        /// <summary>
        /// Beskrivelse comes before Www, and both are child elements rather than attributes because
        /// each carries XmlElement.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Beskrivelse { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public URL Www { get; set; }
    }
}
