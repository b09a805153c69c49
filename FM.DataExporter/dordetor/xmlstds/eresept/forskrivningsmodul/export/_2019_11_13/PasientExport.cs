namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {

    /// <summary>
    ///This class was generated from the 'PasientExport' XML schema type using the LINQ to XSD tool version 3.2.8.0.
    ///<para>The tool was used to generate only the objects needed to model the specified schema.</para>
    ///<para>Target schema: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13</para>
    /// <para></para>
    ///<para>Schema definition:</para>
    ///<para><![CDATA[<xs:complexType name="PasientExport">]]></para>
    ///<para>    <xs:sequence></para>
    ///<para>        <xs:element minOccurs="0" name="Id"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation>ID for pasient</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:simpleType></para>
    ///<para>                <xs:restriction base="xs:string"></para>
    ///<para>                    <xs:pattern value="[^0-9]+"></xs:pattern></para>
    ///<para>                    <xs:maxLength value="70"></xs:maxLength></para>
    ///<para>                    <xs:minLength value="3"></xs:minLength></para>
    ///<para>                </xs:restriction></para>
    ///<para>            </xs:simpleType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element name="DemografiskInfo"></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element name="FamilyName"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Etternavn</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                        <xs:simpleType></para>
    ///<para>                            <xs:restriction base="xs:string"></para>
    ///<para>                                <xs:minLength value="1"></xs:minLength></para>
    ///<para>                                <xs:maxLength value="70"></xs:maxLength></para>
    ///<para>                            </xs:restriction></para>
    ///<para>                        </xs:simpleType></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element minOccurs="0" name="MiddleName"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Mellomnavn</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                        <xs:simpleType></para>
    ///<para>                            <xs:restriction base="xs:string"></para>
    ///<para>                                <xs:minLength value="1"></xs:minLength></para>
    ///<para>                                <xs:maxLength value="70"></xs:maxLength></para>
    ///<para>                            </xs:restriction></para>
    ///<para>                        </xs:simpleType></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element name="GivenName"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Fornavn</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                        <xs:simpleType></para>
    ///<para>                            <xs:restriction base="xs:string"></para>
    ///<para>                                <xs:minLength value="1"></xs:minLength></para>
    ///<para>                                <xs:maxLength value="70"></xs:maxLength></para>
    ///<para>                            </xs:restriction></para>
    ///<para>                        </xs:simpleType></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element name="Sex" type="kith-cs"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Tabell 88: http://www.kith.no/fhircodesystems/administrativegender</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element minOccurs="0" name="DateOfBirth" type="xs:date"> </xs:element></para>
    ///<para>                    <xs:element name="Nationality" type="kith-cs"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Nasjonalitet, tabell 19</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element maxOccurs="unbounded" name="Ident" type="Ident"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Definert i https://ehelse.atlassian.net/wiki/spaces/epj/pages/331351038/Oppslagstjeneste</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element maxOccurs="unbounded" name="Address" type="Address"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Definert i https://ehelse.atlassian.net/wiki/spaces/epj/pages/331351038/Oppslagstjeneste</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element maxOccurs="unbounded" name="TeleCom" type="TeleCom"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Definert i https://ehelse.atlassian.net/wiki/spaces/epj/pages/331351038/Oppslagstjeneste</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element minOccurs="0" name="Fastlege"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation>Fastlege</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element name="HealthcareProvider" type="Aktoer"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Lege som er fastlege</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element name="Organization" type="Organization"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Legens fastlegeenhet</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element minOccurs="0" name="MultidoseAnsvarligLege"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation> Multidoseansvarlig lege hvis annen enn fastlegen</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element name="HealthcareProvider" type="Aktoer"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Multidose ansvarlig lege samme som på fastlege</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element name="Organization" type="Organization"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Multidose ansvarlig legeenhets organisasjonsenhet</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element minOccurs="0" name="PLOInformasjon"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation>PLO-sertifikatinformasjon hentes på lege</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element name="NIN" type="SERTNumber"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Sertifikatnummeret til PLOen</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element name="GispCodes" type="xs:string"> </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element maxOccurs="unbounded" minOccurs="0" name="Meldinger">></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation>Melding som henter data fra epj i Meldingstabellen</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element name="Note" type="Note"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Teksten i meldingstabellen</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element minOccurs="0" name="Author" type="Aktoer"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Skribenten av meldingen</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element dfdl:lengthKind="delimited" maxOccurs="unbounded" minOccurs="0" name="Reference" nillable="true" type="Reference"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Attachment til meldingen</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element maxOccurs="unbounded" minOccurs="0" name="Legemiddelreaksjon" type="Legemiddelreaksjon"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation>Legemiddelreaksjoner registrert i reseptmodulen for pasient</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element name="Behandlinger"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation> Informasjon om behandlingen pasient har med medisinen</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element seml:hasValueDefinedByMap="B25" minOccurs="0" name="Aktuell" type="Boolean"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Er behandlingen aktuell eller gammel</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element seml:hasValueDefinedByMap="B24" minOccurs="0" name="Sortering" type="xs:int"> </xs:element></para>
    ///<para>                    <xs:element name="Forskrivning" type="Forskrivning"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Forskrivningsinformasjon for denne behandlingen</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element maxOccurs="unbounded" minOccurs="0" name="EkspederingsAnmodningKommentar"></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element name="CommentToDispenser" type="PharmacyMessage"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Kommentar fra legen til ekspederende</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element minOccurs="0" name="Receiver" type="Aktoer"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Mottaker av kommentaren</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                    <xs:element minOccurs="0" name="Sender" type="Aktoer"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Avsender av kommentaren</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element minOccurs="0" name="Legemiddelgjennomgang"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation>Data knyttet til §10-1a Legemiddelgjennomgang</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element minOccurs="0" name="Legekontakt" type="Legekontakt"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Legekontakt med dokumentasjon av legemiddelgjennomgang</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element minOccurs="0" name="HelfoSoknader" type="HelfoSoknaderLocalType"></para>
    ///<para>        <xs:element minOccurs="0" name="UstrukturertHistorikk" type="xs:string"> </xs:element></para>
    ///<para>        <xs:element name="HandterteInteraksjoner"></para>
    ///<para>            <xs:annotation></para>
    ///<para>                <xs:documentation>Instans av SEML-tabell A24</xs:documentation></para>
    ///<para>            </xs:annotation></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence maxOccurs="unbounded" minOccurs="0"></para>
    ///<para>                    <xs:element seml:hasValueDefinedByMap="A14" name="AKontekstVerdi" type="A14-akontekstverdi"> </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>        <xs:element name="VibGodkjenninger"></para>
    ///<para>            <xs:complexType></para>
    ///<para>                <xs:sequence></para>
    ///<para>                    <xs:element maxOccurs="unbounded" minOccurs="0" name="Godkjenning" type="VibGodkjenning"></para>
    ///<para>                        <xs:annotation></para>
    ///<para>                            <xs:documentation>Godkjenning av legemiddelambulering</xs:documentation></para>
    ///<para>                        </xs:annotation></para>
    ///<para>                    </xs:element></para>
    ///<para>                </xs:sequence></para>
    ///<para>            </xs:complexType></para>
    ///<para>        </xs:element></para>
    ///<para>    </xs:sequence></para>
    ///<para></xs:complexType></para>
    ///</summary>
    public partial class PasientExport : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PasientExport.LegemiddelreaksjonLocalType> LegemiddelreaksjonField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PasientExport.EkspederingsAnmodningKommentarLocalType> EkspederingsAnmodningKommentarField;

        /// <summary>
        /// Shared by every instance and filled once in the static constructor. It is returned
        /// through IXMetaData, so it must not be changed after start-up.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Built once in the static constructor and returned by GetContentModel. It holds the
        /// schema's element order for this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Converts underlying System.Xml.Linq.XElement instance to PasientExport object.
        /// </summary>
        public static explicit operator PasientExport(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement in this typed class, using the shared type manager to
            // choose wrapper types for its children. Edits made through the typed object are edits
            // to that XElement.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientExport>(xe, (Xml.Schema.Linq.ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The static constructor runs once per type, before any instance or static member is used.
        /// The dictionary has to exist before BuildElementDictionary fills it, or the Add calls
        /// would hit a null field. The content model lists the fourteen child elements in the same
        /// order as the schema sequence: Id, DemografiskInfo, Fastlege, MultidoseAnsvarligLege,
        /// PLOInformasjon, Meldinger, Legemiddelreaksjon, Behandlinger,
        /// EkspederingsAnmodningKommentar, Legemiddelgjennomgang, HelfoSoknader,
        /// UstrukturertHistorikk, HandterteInteraksjoner, VibGodkjenninger. Keep that order when
        /// adding or moving an element, because the sequence model is what tells the base class
        /// where a child belongs among its siblings.
        /// </summary>
        static PasientExport() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"DemografiskInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"Fastlege", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"MultidoseAnsvarligLege", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"PLOInformasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"Meldinger", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"Legemiddelreaksjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"Behandlinger", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"EkspederingsAnmodningKommentar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"Legemiddelgjennomgang", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"HelfoSoknader", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"UstrukturertHistorikk", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"HandterteInteraksjoner", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(
                            System.Xml.Linq.XName.Get(@"VibGodkjenninger", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
                    });
        }

        public PasientExport() {      }

        /// <summary>
        ///<para>ID for pasient</para>
        ///<para>Represents the optional content of XML element accessed through this property as string.</para>
        /// </summary>
        public string Id {
            get {
                                // The Id element is optional (minOccurs 0), so a missing element
                                // gives null. This is kept apart from an element that is present
                                // but empty. The schema also limits Id to 3–70 characters that are
                                // not digits, but this getter reads it as a plain xs:string and
                                // does not check those limits.
                                System.Xml.Linq.XElement c = base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (c == null) {
                    return default(string);
                }

                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
// Writes the value as xs:string. Length and the no-digit pattern are left to schema validation.
base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Represents the required content of XML element accessed through this property as DemografiskInfoLocalType.
        /// </summary>
        public PasientExport.DemografiskInfoLocalType DemografiskInfo {
            get {
                // A required element. The cast gives the typed wrapper for the DemografiskInfo
                // child. When the element is missing, GetElement returns null and so does this
                // property.
                return (PasientExport.DemografiskInfoLocalType)base.GetElement(System.Xml.Linq.XName.Get("DemografiskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("DemografiskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        ///<para>Fastlege</para>
        ///<para>Represents the optional content of XML element accessed through this property as FastlegeLocalType.</para>
        /// </summary>
        public PasientExport.FastlegeLocalType Fastlege {
            get {
                // An optional element. Null means the record names no regular doctor.
                return (PasientExport.FastlegeLocalType)base.GetElement(System.Xml.Linq.XName.Get("Fastlege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("Fastlege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        ///<para> Multidoseansvarlig lege hvis annen enn fastlegen</para>
        ///<para>Represents the optional content of XML element accessed through this property as MultidoseAnsvarligLegeLocalType.</para>
        /// </summary>
        public PasientExport.MultidoseAnsvarligLegeLocalType MultidoseAnsvarligLege {
            get {
                // An optional element that is only present when the multidose doctor differs from
                // the regular doctor, as the schema annotation says.
                return (PasientExport.MultidoseAnsvarligLegeLocalType)base.GetElement(System.Xml.Linq.XName.Get("MultidoseAnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("MultidoseAnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        ///<para>PLO-sertifikatinformasjon hentes på lege</para>
        ///<para>Represents the optional content of XML element accessed through this property as PLOInformasjonLocalType.</para>
        /// </summary>
        public PasientExport.PLOInformasjonLocalType PLOInformasjon {
            get {
                return (PasientExport.PLOInformasjonLocalType)base.GetElement(System.Xml.Linq.XName.Get("PLOInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("PLOInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        ///<para>Melding som henter data fra epj i Meldingstabellen</para>
        ///<para>Represents the optional content of XML element accessed through this property as MeldingerLocalType.</para>
        /// </summary>
        public PasientExport.MeldingerLocalType Meldinger {
            get {
                // The schema allows Meldinger to repeat without limit, yet this property only
                // exposes a single element through GetElement.
                return (PasientExport.MeldingerLocalType)base.GetElement(System.Xml.Linq.XName.Get("Meldinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("Meldinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        ///<para>Legemiddelreaksjoner registrert i reseptmodulen for pasient</para>
        ///<para>Represents the collection having optional content of XML element accessed through this property as LegemiddelreaksjonLocalType.</para>
        /// </summary>
        public System.Collections.Generic.IList<PasientExport.LegemiddelreaksjonLocalType> Legemiddelreaksjon {
            get {
                // The list wrapper is built lazily on first read and then cached. It is a view
                // over this element's Legemiddelreaksjon children, so adding to or removing from
                // it changes the XML. With no such children it is an empty list, never null.
                if ((this.LegemiddelreaksjonField == null)) {
                    this.LegemiddelreaksjonField =
                            new Xml.Schema.Linq.XTypedList<PasientExport.LegemiddelreaksjonLocalType>(
                            this, LinqToXsdTypeManager.Instance,
                            System.Xml.Linq.XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.LegemiddelreaksjonField;
            }
            // Assigning null only drops the cached wrapper, and the next read builds a new view.
            // When no wrapper exists yet, Initialize creates one from the given items. Otherwise
            // SetList replaces the contents of the existing wrapper.
            set {
                if ((value == null)) {
                    this.LegemiddelreaksjonField = null;
                }
                else {
                    if ((this.LegemiddelreaksjonField == null)) {
                        this.LegemiddelreaksjonField =
                                Xml.Schema.Linq.XTypedList<PasientExport.LegemiddelreaksjonLocalType>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value,
                                System.Xml.Linq.XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        // Reuses the wrapper already handed out, so callers holding the old
                        // reference see the new contents.
                        Xml.Schema.Linq.XTypedServices.SetList(this.LegemiddelreaksjonField, value);
                    }
                }
            }
        }

        /// <summary>
        ///<para> Informasjon om behandlingen pasient har med medisinen</para>
        ///<para>Represents the required content of XML element accessed through this property as BehandlingerLocalType.</para>
        /// </summary>
        public PasientExport.BehandlingerLocalType Behandlinger {
            get {
                // A required element (no minOccurs in the schema). It holds the current/old flag,
                // the sort order and the prescription for a treatment.
                return (PasientExport.BehandlingerLocalType)base.GetElement(System.Xml.Linq.XName.Get("Behandlinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("Behandlinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        ///<para>Represents the collection having optional content of XML element accessed through this property as EkspederingsAnmodningKommentarLocalType.</para>
        /// </summary>
        public System.Collections.Generic.IList<PasientExport.EkspederingsAnmodningKommentarLocalType> EkspederingsAnmodningKommentar {
            get {
                // Built lazily like Legemiddelreaksjon. Zero comments gives an empty list rather
                // than null.
                if ((this.EkspederingsAnmodningKommentarField == null)) {
                    this.EkspederingsAnmodningKommentarField =
                            new Xml.Schema.Linq.XTypedList<PasientExport.EkspederingsAnmodningKommentarLocalType>(
                            this, LinqToXsdTypeManager.Instance,
                            System.Xml.Linq.XName.Get("EkspederingsAnmodningKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.EkspederingsAnmodningKommentarField;
            }
            // Null drops the cached wrapper. A non-null value either starts a new wrapper or
            // replaces the contents of the existing one.
            set {
                if ((value == null)) {
                    this.EkspederingsAnmodningKommentarField = null;
                }
                else {
                    if ((this.EkspederingsAnmodningKommentarField == null)) {
                        this.EkspederingsAnmodningKommentarField =
                                Xml.Schema.Linq.XTypedList<PasientExport.EkspederingsAnmodningKommentarLocalType>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value,
                                System.Xml.Linq.XName.Get("EkspederingsAnmodningKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.EkspederingsAnmodningKommentarField, value);
                    }
                }
            }
        }

        /// <summary>
        ///<para>Data knyttet til §10-1a Legemiddelgjennomgang</para>
        ///<para>Represents the optional content of XML element accessed through this property as LegemiddelgjennomgangLocalType.</para>
        /// </summary>
        public PasientExport.LegemiddelgjennomgangLocalType Legemiddelgjennomgang {
            get {
                return (PasientExport.LegemiddelgjennomgangLocalType)base.GetElement(System.Xml.Linq.XName.Get("Legemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("Legemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        ///<para>Represents the optional content of XML element accessed through this property as HelfoSoknaderLocalType.</para>
        /// </summary>
        public PasientExport.HelfoSoknaderLocalType HelfoSoknader {
            get {
                // An optional element. Null when the record has no such applications.
                return (PasientExport.HelfoSoknaderLocalType)base.GetElement(System.Xml.Linq.XName.Get("HelfoSoknader", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("HelfoSoknader", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        /// <para>Represents the optional content of XML element accessed through this property as string.</para>
        /// </summary>
        public string UstrukturertHistorikk {
            get {
                                // Optional free-text history. A missing element gives null.
                                System.Xml.Linq.XElement c = base.GetElement(System.Xml.Linq.XName.Get("UstrukturertHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (c == null) {
                    return default(string);
                }

                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("UstrukturertHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        ///<para>Instans av SEML-tabell A24</para>
        ///<para>Represents the required content of XML element accessed through this property as HandterteInteraksjonerLocalType.</para>
        /// </summary>
        public PasientExport.HandterteInteraksjonerLocalType HandterteInteraksjoner {
            get {
                // A required element, although its sequence of AKontekstVerdi entries may be
                // empty, so an empty element is still valid.
                return (PasientExport.HandterteInteraksjonerLocalType)base.GetElement(System.Xml.Linq.XName.Get("HandterteInteraksjoner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("HandterteInteraksjoner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        /// Represents the required content of XML element accessed through this property as VibGodkjenninger.
        /// </summary>
        public PasientExport.VibGodkjenningerLocalType VibGodkjenninger {
            get {
                // A required container whose Godkjenning children may number zero or more.
                return (PasientExport.VibGodkjenningerLocalType)base.GetElement(System.Xml.Linq.XName.Get("VibGodkjenninger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set {
base.SetElement(System.Xml.Linq.XName.Get("VibGodkjenninger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Hands the shared static dictionary to the library, which uses it to choose
                // wrapper types when it reads children by name.
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name of this schema type. The namespace here must match the one
                // used in every element name in this class.
                return System.Xml.Linq.XName.Get("PasientExport", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Tells the type manager that this type came from an element declaration.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Every typed class here resolves through the same LinqToXsdTypeManager instance,
                // so mappings stay consistent across nested types.
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves underlying System.Xml.Linq.XElement instance to the specified file.
        /// </summary>
        public void Save(string xmlFile) {
            // Writes the untyped XElement behind this object, so whatever the tree holds is what
            // gets saved, including content that would fail schema validation.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves underlying System.Xml.Linq.XElement instance to the specified System.IO.TextWriter object.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves underlying System.Xml.Linq.XElement instance to the specified System.Xml.XmlWriter object.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads and parses XML from specified file and populates object model using generated classes.
        /// </summary>
        public static PasientExport Load(string xmlFile) {
            // Loads and wraps the root element as PasientExport. The input root must match this
            // type for the typed accessors to find their children.
            return Xml.Schema.Linq.XTypedServices.Load<PasientExport>(xmlFile);
        }

        /// <summary>
        /// Loads and parses XML from specified System.IO.TextReader object and populates object model using generated classes.
        /// </summary>
        public static PasientExport Load(System.IO.TextReader xmlFile) {
            // Same as the file overload, but reads from an open reader. The caller keeps ownership
            // of the reader.
            return Xml.Schema.Linq.XTypedServices.Load<PasientExport>(xmlFile);
        }

        /// <summary>
        /// Parses XML from specified 'xml' string and populates object model using generated classes.
        /// </summary>
        public static PasientExport Parse(string xml) {
            // Parses an XML string and wraps its root as PasientExport.
            return Xml.Schema.Linq.XTypedServices.Parse<PasientExport>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a typed copy, so changes to the clone do not touch this object.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Each name maps a child element to the CLR type used to wrap it. Dictionary.Add throws
        /// ArgumentException on a duplicate key, so every name may appear only once. A throw here
        /// happens inside the static constructor and surfaces as a TypeInitializationException,
        /// which makes the whole type unusable. Keep the entries in step with the content model and
        /// with the properties below.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DemografiskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.DemografiskInfoLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fastlege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.FastlegeLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MultidoseAnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.MultidoseAnsvarligLegeLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PLOInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.PLOInformasjonLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Meldinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.MeldingerLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.LegemiddelreaksjonLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Behandlinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.BehandlingerLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EkspederingsAnmodningKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.EkspederingsAnmodningKommentarLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.LegemiddelgjennomgangLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HelfoSoknader", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.HelfoSoknaderLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UstrukturertHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HandterteInteraksjoner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.HandterteInteraksjonerLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VibGodkjenninger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"),
                    typeof(PasientExport.VibGodkjenningerLocalType));
        }

        /// <summary>
        /// Gives the library the element order built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// This class was generated from the anonymous type declaration
        /// </summary>
        public partial class DemografiskInfoLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached list wrappers, one per repeating child. Each is created on first read.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<Ident> IdentField;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<Address> AddressField;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<TeleCom> TeleComField;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Converts underlying System.Xml.Linq.XElement instance to DemografiskInfoLocalType object.
            /// </summary>
            public static explicit operator PasientExport.DemografiskInfoLocalType(System.Xml.Linq.XElement xe) {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientExport.DemografiskInfoLocalType>(xe, (Xml.Schema.Linq.ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Runs once per type. The dictionary is created first so BuildElementDictionary can
            /// fill it. The sequence runs FamilyName, MiddleName, GivenName, Sex, DateOfBirth,
            /// Nationality, Ident, Address, TeleCom, in schema order, and new elements are placed
            /// by that order.
            /// </summary>
            static DemografiskInfoLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"FamilyName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"MiddleName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"GivenName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"Sex", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"DateOfBirth", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"Nationality", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new Xml.Schema.Linq.NamedContentModelEntity(
                                System.Xml.Linq.XName.Get(@"TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
                        });
            }
            
            public DemografiskInfoLocalType() {      }
            
            /// <summary>
            ///<para>Etternavn</para>
            ///<para>Represents the required content of XML element accessed through this property as string.</para>
            /// </summary>
            public string FamilyName {
                get {
                    // FamilyName is required, so unlike MiddleName there is no absence check. The
                    // code assumes the element is there. The schema wants 1–70 characters.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("FamilyName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("FamilyName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            ///<para>Mellomnavn</para>
            ///<para>Represents the optional content of XML element accessed through this property as string.</para>
            /// </summary>
            public string MiddleName {
                get {
                    // MiddleName is optional. A missing element gives null, while a present but
                    // empty one is read as a string.
                    System.Xml.Linq.XElement c = base.GetElement(System.Xml.Linq.XName.Get("MiddleName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if (c == null) {
                        return default(string);
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("MiddleName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            ///<para>Fornavn</para>
            ///<para>Represents the required content of XML element accessed through this property as string.</para>
            /// </summary>
            public string GivenName {
                get {
                    // GivenName is required, with no absence check, like FamilyName.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("GivenName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("GivenName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            ///<para>Tabell 88: http://www.kith.no/fhircodesystems/administrativegender</para>
            ///<para>Represents the required content of XML element accessed through this property as CS.</para>
            /// </summary>
            public CS Sex {
                get {
                    // A code-set value (kith-cs). Null when the element is missing.
                    return (CS)base.GetElement(System.Xml.Linq.XName.Get("Sex", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("Sex", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            /// <summary>
            ///<para>Represents the optional content of XML element accessed through this property as System.DateTime.</para>
            /// </summary>
            public System.Nullable<System.DateTime> DateOfBirth {
                get {
                    // Parsed as xs:date, so only the date part matters. A missing element gives a
                    // null DateTime? rather than DateTime.MinValue, which keeps unknown apart from
                    // a real date.
                    System.Xml.Linq.XElement c = base.GetElement(System.Xml.Linq.XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if (c == null) {
                        return default(System.Nullable<System.DateTime>);
                    }
                    return new System.Nullable<System.DateTime>(Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
                }
                set {
                    // Passing null goes through SetElement with the date datatype, and the value
                    // is written in xs:date form.
                    base.SetElement(System.Xml.Linq.XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            
            /// <summary>
            ///<para>Nasjonalitet, tabell 19</para>
            ///<para>Represents the required content of XML element accessed through this property as CS.</para>
            /// </summary>
            public CS Nationality {
                get {
                    // A required code-set value, read through its typed wrapper.
                    return (CS)base.GetElement(System.Xml.Linq.XName.Get("Nationality", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("Nationality", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            /// <summary>
            ///<para>Definert i https://ehelse.atlassian.net/wiki/spaces/epj/pages/331351038/Oppslagstjeneste</para>
            ///<para>Represents the collection having required content of XML element accessed through this property as Ident.</para>
            ///</summary>
            public System.Collections.Generic.IList<Ident> Ident {
                get {
                    // A lazy, cached view over the Ident children. The schema wants at least one
                    // Ident, but the list itself accepts zero.
                    if ((this.IdentField == null)) {
                        this.IdentField = new Xml.Schema.Linq.XTypedList<Ident>(
                                this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.IdentField;
                }
                set {
                    // Null drops only the cached wrapper. A non-null value either initialises a
                    // new wrapper or replaces the contents of the existing one.
                    if ((value == null)) {
                        this.IdentField = null;
                    }
                    else {
                        if ((this.IdentField == null)) {
                            this.IdentField = Xml.Schema.Linq.XTypedList<Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            Xml.Schema.Linq.XTypedServices.SetList(this.IdentField, value);
                        }
                    }
                }
            }
}

    }
}
