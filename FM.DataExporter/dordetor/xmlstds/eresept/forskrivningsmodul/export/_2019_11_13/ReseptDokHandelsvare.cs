/*
 * Wraps one XML element of the export schema as a typed object whose properties read and write its
 * child elements by qualified name, and builds such an object from the M1 data-model record of the
 * same name. Each getter looks up its child through the base class's GetElement and either casts
 * it to a wrapper type or parses its text as a schema simple type; each setter goes through
 * SetElement. A static dictionary, filled once when the type is first used, pairs each of the nine
 * child names with its CLR type. The IXMetaData members hand that dictionary to the library
 * together with the schema name and the shared type manager. Objects come from the constructor,
 * the explicit XElement cast, Load, Parse or FromReseptDok, and leave as XML through the Save
 * overloads.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System.Linq;
    
    
    /// <summary>A Type providing XType Linq wrapper around global_ReseptDokHandelsvare_ReseptDokHandelsvare element</summary>    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "4.6.51.0")]
    public class ReseptDokHandelsvare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// One dictionary shared by every instance, built in the static constructor and handed out
        /// unchanged by LocalElementsDictionary; it is hidden from the debugger's variable view.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>An Explicit cast operator from XElement to an instance of this  XType Wrapper Type</summary>
        /// <param name="xe">XElement</param>
        /// <returns>An instance of this XType Wrapper Type</returns>
        public static explicit operator ReseptDokHandelsvare(global::System.Xml.Linq.XElement xe) {
            // Passes the element to ToXTypedElement with the same type manager that the
            // TypeManager member returns, so the cast and the metadata resolve child types through
            // one place.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ReseptDokHandelsvare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>static ctor</summary>
        static ReseptDokHandelsvare() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on this field; in the other order the static constructor would throw, and
            // every later use of the type would then fail with TypeInitializationException.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            // Dictionary.Add throws on a duplicate key, so a child name listed twice in
            // BuildElementDictionary would also fail type initialization.
            BuildElementDictionary();
        }
        
        /// <summary>Default ctor</summary>
        public ReseptDokHandelsvare() {
        }
        
        /// <summary>
        /// Reads the Varegruppekode child and casts the element to CS; the setter hands the CS
        /// wrapper to SetElement under the same qualified name.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS Varegruppekode {
            get {
                return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public global::System.Nullable<decimal> Antall {
            get {
                // The lookup uses the schema's namespace; a child with the right local name in
                // another namespace is not found.
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // An absent child yields null here instead of reaching the parser.
                if ((e == null)) {
                    return default(global::System.Nullable<decimal>);
                }
                // A present child is parsed as xs:decimal; for example, element text "2.5" gives
                // 2.5m.
                return new global::System.Nullable<decimal>(global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
            }
            set {
                // The Decimal datatype is passed so the value is written in xs:decimal form.
                base.SetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        public string Merknad {
            get {
                // Parsed as xs:string. Unlike Antall, the element goes to ParseValue without a
                // null check of its own, so what an absent Merknad returns is up to ParseValue.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Varegruppekode, but the child is cast to CV.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV RefHjemmel {
            get {
                return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Same read and write path as Merknad, under the Bruksveiledning name.
        /// </summary>
        public string Bruksveiledning {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Second CV-typed child; it is read and written independently of RefHjemmel.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV ProdGruppe {
            get {
                return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Typed child for the Brystprotese branch; FromReseptDok fills it only when the source has
        /// one.
        /// </summary>
        public Brystprotese Brystprotese {
            get {
                return ((Brystprotese)(base.GetElement(global::System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Typed child for the Naringsmiddel branch, which unlike the other two also carries
        /// StyrkeFormStoff.
        /// </summary>
        public Naringsmiddel Naringsmiddel {
            get {
                return ((Naringsmiddel)(base.GetElement(global::System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Typed child for the MedForbMatr branch, which unlike the other two also carries a
        /// BestanddelMatr list.
        /// </summary>
        public MedForbMatr MedForbMatr {
            get {
                return ((MedForbMatr)(base.GetElement(global::System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Returns the static dictionary itself, not a copy, so any change made through this member
        /// is seen by every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of the element this type stands for; it shares its namespace with
        /// every child name used above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Reports CompleteTypeGraph as the schema origin of this type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.CompleteTypeGraph;
            }
        }
        
        /// <summary>
        /// The shared type manager instance, the same one the explicit XElement cast passes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>A method to save the XML to a file</summary>
        /// <param name="xmlFile">The file name as a string</param>
        public void Save(string xmlFile) {
            // Writes the underlying untyped element, so the file holds whatever children the
            // setters have placed there.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>Another overload to save XML to a TextWriter</summary>
        /// <param name="tw">A Text Writer instance</param>
        public void Save(global::System.IO.TextWriter tw) {
            // Same as the file overload, but the caller owns the TextWriter and its disposal.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>Another overload to save XML to a XmlWriter</summary>
        /// <param name="xmlWriter">A Xml Writer instance</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Same again, for a caller-owned XmlWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>A Static Load overload to create an instance of this XType using the file location over the wire</summary>
        /// <param name="xmlFile">The input xml file name as a string</param>
        /// <returns>An instance of this XType</returns>
        public static ReseptDokHandelsvare Load(string xmlFile) {
            // Reads the file and returns its root as this type through the library's typed loader.
            return global::Xml.Schema.Linq.XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }
        
        /// <summary>Another static Load overload to create an instance of this XType using the TextReader instance passed</summary>
        /// <param name="xmlFile">A TextReader instance having the content</param>
        /// <returns>An instance of this XType</returns>
        public static ReseptDokHandelsvare Load(global::System.IO.TextReader xmlFile) {
            // Same as the file overload, reading from a caller-owned TextReader.
            return global::Xml.Schema.Linq.XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }
        
        /// <summary>Another static Parse overload to create an instance of this XType using the xml passed in as a string</summary>
        /// <param name="xml">XML as a string</param>
        /// <returns>An instance of this XType</returns>
        public static ReseptDokHandelsvare Parse(string xml) {
            // Builds an instance from XML text instead of a file or reader.
            return global::Xml.Schema.Linq.XTypedServices.Parse<ReseptDokHandelsvare>(xml);
        }
        
        /// <summary>Implementing the overrides the System.Xml.Linq.XObject.CloneNode() method</summary>
        /// <returns>An instance of the cloned node as an XTypedElement instance</returns>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a copy built by CloneXTypedElement for this type, typed as the base
            // XTypedElement.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ReseptDokHandelsvare>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. The entries follow the same order as the
        /// properties and the FromReseptDok initializer, so a new child needs a property, an entry
        /// here and a mapping line kept in step.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            // Antall is registered as decimal even though its property is Nullable<decimal>.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Brystprotese));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Naringsmiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MedForbMatr));
        }
        
        /// <summary>A method to Get the ValidationEventHandling content model</summary>
        /// <returns>An instance of what the content model is</returns>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // No content model beyond the library default is declared for this type.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
        /// <summary>
        /// Maps a record of the M1 2013-10-08 data model into this export type: scalar fields are
        /// copied as they are, coded fields go through CS.FromCodedString or CV.FromCodedValue, and
        /// each nested object is rebuilt field by field. Brystprotese, Naringsmiddel and
        /// MedForbMatr repeat the same ProduktInfoVare, Leverandor, PrisVare and Refusjon mapping,
        /// so a change to one of those blocks needs the same change in the other two.
        /// </summary>
        public static ReseptDokHandelsvare FromReseptDok(FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare reseptDok) {
            // A null record maps to null, and no instance is created.
            if (reseptDok == null) return null;
            // Every nested object is built only when its source is non-null, otherwise that
            // property is set to null. Lists use ?.Select(...).ToList(): a null list stays null,
            // an empty one becomes an empty list, and two PrisVare entries become two new PrisVare
            // in the same order, each with its Pris rebuilt as an MO from U and V when present.
            // RefRefusjonsgruppe is copied into a new list holding the same elements. The
            // initializer runs its assignments in written order, so SetElement is called child by
            // child in that order.
            return new ReseptDokHandelsvare {
                Varegruppekode = CS.FromCodedString(reseptDok.Varegruppekode),
                Antall = reseptDok.Antall,
                Merknad = reseptDok.Merknad,
                RefHjemmel = CV.FromCodedValue(reseptDok.RefHjemmel),
                Bruksveiledning = reseptDok.Bruksveiledning,
                ProdGruppe = CV.FromCodedValue(reseptDok.ProdGruppe),
                Brystprotese = reseptDok.Brystprotese != null ? new Brystprotese
                {
                    Nr = reseptDok.Brystprotese.Nr,
                    Navn = reseptDok.Brystprotese.Navn,
                    ProduktInfoVare = reseptDok.Brystprotese.ProduktInfoVare != null ? new ProduktInfoVare
                    {
                        ProduktNr = reseptDok.Brystprotese.ProduktInfoVare.ProduktNr,
                        Volum = reseptDok.Brystprotese.ProduktInfoVare.Volum,
                        EnhetStorrelse = CV.FromCodedValue(reseptDok.Brystprotese.ProduktInfoVare.EnhetStorrelse),
                        AntPerPakning = reseptDok.Brystprotese.ProduktInfoVare.AntPerPakning,
                        RefVilkar = reseptDok.Brystprotese.ProduktInfoVare.RefVilkar,
                        TillattMerMakspris = reseptDok.Brystprotese.ProduktInfoVare.TillattMerMakspris
                    } : null,
                    Leverandor = reseptDok.Brystprotese.Leverandor!=null ? new Leverandor
                    {
                        Navn = reseptDok.Brystprotese.Leverandor.Navn,
                        Adresse = reseptDok.Brystprotese.Leverandor.Adresse,
                        Telefon = reseptDok.Brystprotese.Leverandor.Telefon
                    } : null,
                    PrisVare = reseptDok.Brystprotese.PrisVare?.Select(x => new PrisVare
                    {
                        Type = CV.FromCodedValue(x.Type),
                        Pris = x.Pris!=null ? new MO
                        {
                            U = x.Pris.U,
                            V = x.Pris.V
                        } : null,
                        GyldigFraDato = x.GyldigFraDato,
                        GyldigTilDato = x.GyldigTilDato
                    }).ToList(),
                    Refusjon = reseptDok.Brystprotese.Refusjon!=null ? new Refusjon
                    {
                        RefRefusjonsgruppe = reseptDok.Brystprotese.Refusjon.RefRefusjonsgruppe?.Select(x => x).ToList(),
                        GyldigFraDato = reseptDok.Brystprotese.Refusjon.GyldigFraDato,
                        ForskrivesTilDato = reseptDok.Brystprotese.Refusjon.ForskrivesTilDato,
                        UtleveresTilDato = reseptDok.Brystprotese.Refusjon.UtleveresTilDato
                    } : null

                } : null,
                Naringsmiddel = reseptDok.Naringsmiddel!= null ? new Naringsmiddel
                {
                    Nr = reseptDok.Naringsmiddel.Nr,
                    Navn = reseptDok.Naringsmiddel.Navn,
                    ProduktInfoVare = reseptDok.Naringsmiddel.ProduktInfoVare != null ? new ProduktInfoVare
                    {
                        ProduktNr = reseptDok.Naringsmiddel.ProduktInfoVare.ProduktNr,
                        Volum = reseptDok.Naringsmiddel.ProduktInfoVare.Volum,
                        EnhetStorrelse = CV.FromCodedValue(reseptDok.Naringsmiddel.ProduktInfoVare.EnhetStorrelse),
                        AntPerPakning = reseptDok.Naringsmiddel.ProduktInfoVare.AntPerPakning,
                        RefVilkar = reseptDok.Naringsmiddel.ProduktInfoVare.RefVilkar,
                        TillattMerMakspris = reseptDok.Naringsmiddel.ProduktInfoVare.TillattMerMakspris
                    } : null,
                    Leverandor = reseptDok.Naringsmiddel.Leverandor != null ? new Leverandor
                    {
                        Navn = reseptDok.Naringsmiddel.Leverandor.Navn,
                        Adresse = reseptDok.Naringsmiddel.Leverandor.Adresse,
                        Telefon = reseptDok.Naringsmiddel.Leverandor.Telefon
                    } : null,
                    PrisVare = reseptDok.Naringsmiddel.PrisVare?.Select(x => new PrisVare
                    {
                        Type = CV.FromCodedValue(x.Type),
                        Pris = x.Pris != null ? new MO
                        {
                            U = x.Pris.U,
                            V = x.Pris.V
                        } : null,
                        GyldigFraDato = x.GyldigFraDato,
                        GyldigTilDato = x.GyldigTilDato
                    }).ToList(),
                    Refusjon = reseptDok.Naringsmiddel.Refusjon != null ? new Refusjon
                    {
                        RefRefusjonsgruppe = reseptDok.Naringsmiddel.Refusjon.RefRefusjonsgruppe?.Select(x => x).ToList(),
                        GyldigFraDato = reseptDok.Naringsmiddel.Refusjon.GyldigFraDato,
                        ForskrivesTilDato = reseptDok.Naringsmiddel.Refusjon.ForskrivesTilDato,
                        UtleveresTilDato = reseptDok.Naringsmiddel.Refusjon.UtleveresTilDato
                    } : null,
                    StyrkeFormStoff = reseptDok.Naringsmiddel.StyrkeFormStoff != null ? new StyrkeFormStoff
                    {
                        Styrke = reseptDok.Naringsmiddel.StyrkeFormStoff.Styrke,
                        Form = reseptDok.Naringsmiddel.StyrkeFormStoff.Form,
                        Stoff = reseptDok.Naringsmiddel.StyrkeFormStoff.Stoff
                    } : null,

                } : null,
                MedForbMatr = reseptDok.MedForbMatr != null ? new MedForbMatr
                {
                    Nr = reseptDok.MedForbMatr.Nr,
                    Navn = reseptDok.MedForbMatr.Navn,
                    ProduktInfoVare = reseptDok.MedForbMatr.ProduktInfoVare != null ? new ProduktInfoVare
                    {
                        ProduktNr = reseptDok.MedForbMatr.ProduktInfoVare.ProduktNr,
                        Volum = reseptDok.MedForbMatr.ProduktInfoVare.Volum,
                        EnhetStorrelse = CV.FromCodedValue(reseptDok.MedForbMatr.ProduktInfoVare.EnhetStorrelse),
                        AntPerPakning = reseptDok.MedForbMatr.ProduktInfoVare.AntPerPakning,
                        RefVilkar = reseptDok.MedForbMatr.ProduktInfoVare.RefVilkar,
                        TillattMerMakspris = reseptDok.MedForbMatr.ProduktInfoVare.TillattMerMakspris
                    } : null,
                    Leverandor = reseptDok.MedForbMatr.Leverandor != null ? new Leverandor
                    {
                        Navn = reseptDok.MedForbMatr.Leverandor.Navn,
                        Adresse = reseptDok.MedForbMatr.Leverandor.Adresse,
                        Telefon = reseptDok.MedForbMatr.Leverandor.Telefon
                    } : null,
                    PrisVare = reseptDok.MedForbMatr.PrisVare?.Select(x => new PrisVare
                    {
                        Type = CV.FromCodedValue(x.Type),
                        Pris = x.Pris != null ? new MO
                        {
                            U = x.Pris.U,
                            V = x.Pris.V
                        } : null,
                        GyldigFraDato = x.GyldigFraDato,
                        GyldigTilDato = x.GyldigTilDato
                    }).ToList(),
                    Refusjon = reseptDok.MedForbMatr.Refusjon != null ? new Refusjon
                    {
                        RefRefusjonsgruppe = reseptDok.MedForbMatr.Refusjon.RefRefusjonsgruppe?.Select(x => x).ToList(),
                        GyldigFraDato = reseptDok.MedForbMatr.Refusjon.GyldigFraDato,
                        ForskrivesTilDato = reseptDok.MedForbMatr.Refusjon.ForskrivesTilDato,
                        UtleveresTilDato = reseptDok.MedForbMatr.Refusjon.UtleveresTilDato
                    } : null,
                    BestanddelMatr = reseptDok.MedForbMatr.BestanddelMatr?.Select(x => new BestanddelMatr()
                    {
                        Navn = x.Navn,
                        Materiale = x.Materiale
                    }).ToList()
                } : null
            };
        }
    }
}
