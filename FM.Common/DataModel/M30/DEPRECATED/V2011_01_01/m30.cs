/*
 * Provides typed wrappers over XML elements for a drug proposal (Legemiddelforslag) and its dosage
 * proposals (Doseringsforslag), built on the LINQ to XSD runtime. Each property reads or writes
 * child elements of the wrapped XElement: scalar values are parsed with a built-in XML Schema
 * datatype, and repeated children are exposed as list wrappers bound to this element. Each class's
 * static constructor builds a child-name-to-type dictionary and a sequence content model once per
 * type, and these are handed to the runtime through IXMetaData. Both classes resolve nested typed
 * elements through the shared M1 LinqToXsdTypeManager singleton.
 */
using Xml.Schema.Linq;
using FM.Common.DataModel.Stds;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml;
    using System.Linq;
    using System.Xml.Linq;
    using System;
    using System.IO;
    
    
    /// <summary>
    /// Typed view of a drug proposal: one text child followed by four repeated children. The list
    /// wrappers for the repeated children are cached in the fields below once they have been
    /// created.
    /// </summary>
    public class Legemiddelforslag : XTypedElement, IXMetaData {
        /// <summary>
        /// The four list fields start null. Each is created on the first get or non-null set of its
        /// property, and set back to null when null is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<System.String> RefLegemiddelVirkestoffField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<System.String> RefLegemiddelMerkevareField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.Stds.CV> OppmerksomhetField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Doseringsforslag> DoseringsforslagField;
        
        /// <summary>
        /// Shared by all instances and filled once by the static constructor. It maps each child
        /// element name to the CLR type its values take.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence content model that fixes the schema order of the five child elements.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// only calls Add on it and would throw on a null field.
        /// </summary>
        static Legemiddelforslag() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The arguments follow schema order: VirkestoffnavnForm, then RefLegemiddelVirkestoff,
            // RefLegemiddelMerkevare, Oppmerksomhet and Doseringsforslag. Reordering them changes
            // the order the runtime expects for these children.
            contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")));
        }
        
        /// <summary>
        /// Leaves every list field null; the wrappers only come into being when their properties
        /// are used.
        /// </summary>
        public Legemiddelforslag() : 
                base() {
        }
        
        /// <summary>
        ///Virkestoffnavn (og eventuelt form) som blir foreslått som legemiddel til behandlingen
        ///</summary>
        public System.String VirkestoffnavnForm {
            get {
                // Finds the VirkestoffnavnForm child in this class's namespace and parses its
                // content as an xs:string.
                return XTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                // Writes the value into the VirkestoffnavnForm child using the same xs:string
                // datatype the getter reads with.
                base.SetElement(XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>
        ///Er id'er/referanser til Legemiddel/ LegemiddelVirkestoff
        ///</summary>
        public IList<System.String> RefLegemiddelVirkestoff {
            get {
                // Comparing with default is a null check for this reference type. The wrapper is
                // built once and then reused, so repeated gets return the same list object.
                if ((this.RefLegemiddelVirkestoffField == default(XSimpleList<System.String>))) {
                    // Items are handled with the xs:IDREF datatype, although the element
                    // dictionary records their CLR type as string.
                    this.RefLegemiddelVirkestoffField = new XSimpleList<System.String>(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref))).Datatype, XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.RefLegemiddelVirkestoffField;
            }
            set {
                // Assigning null only drops the cached wrapper. The next get builds a new wrapper
                // bound to the same element name.
                if (value == null) {
                    this.RefLegemiddelVirkestoffField = null;
                    return;
                }
                // On the first non-null assignment, Initialize creates the wrapper and seeds it
                // with the given items.
                if ((this.RefLegemiddelVirkestoffField == null)) {
                    this.RefLegemiddelVirkestoffField = XSimpleList<System.String>.Initialize(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref))).Datatype, value, XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // Later assignments copy the new items into the existing wrapper, so a list
                // obtained earlier from the getter stays the same object.
                XTypedServices.SetList(this.RefLegemiddelVirkestoffField, value);
            }
        }
        
        /// <summary>
        ///Er id'er/referanser til Legemiddelmerkevare 
        ///</summary>
        public IList<System.String> RefLegemiddelMerkevare {
            get {
                // Uses the same lazy IDREF list pattern as RefLegemiddelVirkestoff, bound to the
                // RefLegemiddelMerkevare element name.
                if ((this.RefLegemiddelMerkevareField == default(XSimpleList<System.String>))) {
                    this.RefLegemiddelMerkevareField = new XSimpleList<System.String>(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref))).Datatype, XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.RefLegemiddelMerkevareField;
            }
            set {
                if (value == null) {
                    this.RefLegemiddelMerkevareField = null;
                    return;
                }
                if ((this.RefLegemiddelMerkevareField == null)) {
                    this.RefLegemiddelMerkevareField = XSimpleList<System.String>.Initialize(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref))).Datatype, value, XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // Replaces the contents of the existing wrapper in place rather than swapping in a
                // new list object.
                XTypedServices.SetList(this.RefLegemiddelMerkevareField, value);
            }
        }
        
        /// <summary>
        ///Advarsler og forsiktighetsregler knyttet til bruk av legemiddel
        ///</summary>
        public IList<global::FM.Common.DataModel.Stds.CV> Oppmerksomhet {
            get {
                // Items here are typed elements, not simple values, so the wrapper takes the M1
                // type manager to turn each Oppmerksomhet child into a CV.
                if ((this.OppmerksomhetField == default(XTypedList<global::FM.Common.DataModel.Stds.CV>))) {
                    this.OppmerksomhetField = new XTypedList<global::FM.Common.DataModel.Stds.CV>(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.OppmerksomhetField;
            }
            set {
                if (value == null) {
                    this.OppmerksomhetField = null;
                    return;
                }
                if ((this.OppmerksomhetField == null)) {
                    // The first non-null assignment seeds a new typed list through the M1 type
                    // manager.
                    this.OppmerksomhetField = XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), value, XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                XTypedServices.SetList(this.OppmerksomhetField, value);
            }
        }
        
        /// <summary>
        ///Ev alternative forslag til de forskjellige behandlingsfasene, f eks. innkjøring eller redusert dose.
        ///</summary>
        public IList<Doseringsforslag> Doseringsforslag {
            get {
                if ((this.DoseringsforslagField == default(XTypedList<Doseringsforslag>))) {
                    // Creates the list lazily. Each Doseringsforslag child is wrapped as the
                    // Doseringsforslag class defined below.
                    this.DoseringsforslagField = new XTypedList<Doseringsforslag>(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.DoseringsforslagField;
            }
            set {
                if (value == null) {
                    this.DoseringsforslagField = null;
                    return;
                }
                if ((this.DoseringsforslagField == null)) {
                    // Follows the same initialize-or-replace rule as the other list setters.
                    this.DoseringsforslagField = XTypedList<Doseringsforslag>.Initialize(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), value, XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                XTypedServices.SetList(this.DoseringsforslagField, value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The qualified element name this class stands for, in the same namespace as its
                // children.
                return XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks this type as coming from a schema element declaration.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Gives the runtime the same M1 type manager singleton that the typed lists and
                // the explicit conversion use.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves Legemiddelforslag to a file.
        ///</summary>
        public void Save(string xmlFile) {
               // Writes the underlying untyped XElement to the named file.
               Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Saves Legemiddelforslag to a TextWriter.
        ///</summary>
        public void Save(TextWriter tw) {
               // Writes the underlying untyped XElement to the given TextWriter.
               Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Saves Legemiddelforslag to an XmlWriter.
        ///</summary>
        public void Save(XmlWriter xmlWriter) {
               // Writes the underlying untyped XElement to the given XmlWriter.
               Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Load Legemiddelforslag from a file.
        ///</summary>
        public static new Legemiddelforslag Load(string xmlFile) {
            // The new modifier hides any inherited static member with the same signature, so the
            // result is typed as Legemiddelforslag.
            return Xml.Schema.Linq.XTypedServices.Load<Legemiddelforslag>(xmlFile);
        }
        
        /// <summary>
        ///Load Legemiddelforslag from a TextReader.
        ///</summary>
        public static new Legemiddelforslag Load(TextReader xmlFile) {
            // Reads XML from the reader and returns it wrapped as Legemiddelforslag.
            return Xml.Schema.Linq.XTypedServices.Load<Legemiddelforslag>(xmlFile);
        }
        
        /// <summary>
        ///Loads an Legemiddelforslag instance from a string.
        ///</summary>
        public static new Legemiddelforslag Parse(string xml) {
            // Parses an XML string and returns it wrapped as Legemiddelforslag.
            return Xml.Schema.Linq.XTypedServices.Parse<Legemiddelforslag>(xml);
        }
        
        public static explicit operator Legemiddelforslag(XElement xe) {
            // Wraps an existing XElement as Legemiddelforslag, resolving types through the M1 type
            // manager.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Legemiddelforslag>(xe, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        ///Clone the Legemiddelforslag object.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Delegates cloning to the runtime's CloneXTypedElement.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called once from the static constructor. Dictionary.Add throws on a repeated name, which
        /// would make the type fail to initialize.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            // Both reference lists are recorded as string, matching the XSimpleList element type
            // in the properties.
            localElementDictionary.Add(XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            // Oppmerksomhet maps to CV and Doseringsforslag to the nested class, the same types
            // the typed-list properties produce.
            localElementDictionary.Add(XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Doseringsforslag));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of one dosage proposal: a phase code, two durations and three repeated typed
    /// children. The list wrappers are cached in the fields below.
    /// </summary>
    public class Doseringsforslag : XTypedElement, IXMetaData {
        /// <summary>
        /// The three list fields follow the same null-until-used and null-on-null-set rule as those
        /// in Legemiddelforslag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Doseringsregel> DoseringsregelField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<GodkjentNormaldose> GodkjentNormaldoseField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<GodkjentMaksimaldose> GodkjentMaksimaldoseField;
        
        /// <summary>
        /// Shared by all Doseringsforslag instances and filled once in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Creates the dictionary before filling it, then builds the content model. The dictionary
        /// must exist first because BuildElementDictionary only adds to it.
        /// </summary>
        static Doseringsforslag() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The six entries set the schema order: Behandlingsfase, MinTidForrigeDosering,
            // Varighet, Doseringsregel, GodkjentNormaldose, GodkjentMaksimaldose.
            contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(XName.Get("Behandlingsfase", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("MinTidForrigeDosering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")));
        }
        
        /// <summary>
        /// All three list fields stay null until their properties are first used.
        /// </summary>
        public Doseringsforslag() : 
                base() {
        }
        
        /// <summary>
        ///Angir hvor lenge denne behandlings måten gjelder.  Kan f eks være 
        // Start, 
        //Normaldose, 
        //Forsiktig-doseringsforslag 
        //Reduksjon, 
        //Avslutning 
        ///</summary>
        public global::FM.Common.DataModel.Stds.CS Behandlingsfase {
            get {
                // Converts the raw Behandlingsfase child to CS with a cast; no datatype parsing is
                // done here.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(XName.Get("Behandlingsfase", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                // Stores the CS value as the Behandlingsfase child, with no datatype argument.
                base.SetElement(XName.Get("Behandlingsfase", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        ///Forslag til min tid mellom forrige dosering og denne for et legemiddel (må være 
        //aktuelt)
        ///</summary>
        public System.Nullable<System.TimeSpan> MinTidForrigeDosering {
            get {
                // GetElement returning null means the child is absent, and the getter maps that to
                // a null TimeSpan instead of parsing.
                XElement x = base.GetElement(XName.Get("MinTidForrigeDosering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((x == null)) {
                    return default(Nullable<System.TimeSpan>);
                }
                // Parses the content as an xs:duration. For example, PT6H becomes a TimeSpan of
                // six hours.
                return XTypedServices.ParseValue<System.TimeSpan>(x, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration))).Datatype);
            }
            set {
                // Writes the nullable value using the xs:duration datatype, the same one the
                // getter reads with.
                base.SetElement(XName.Get("MinTidForrigeDosering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration))).Datatype);
            }
        }
        
        /// <summary>
        ///Tillatt kummulativ varighet for en viss behandling
        ///</summary>
        public System.Nullable<System.TimeSpan> Varighet {
            get {
                // Follows the same absent-means-null rule as MinTidForrigeDosering.
                XElement x = base.GetElement(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((x == null)) {
                    return default(Nullable<System.TimeSpan>);
                }
                // Uses the xs:duration parsing as above. For example, P14D becomes fourteen days.
                return XTypedServices.ParseValue<System.TimeSpan>(x, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration))).Datatype);
            }
            set {
                // Writes Varighet with the xs:duration datatype.
                base.SetElement(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration))).Datatype);
            }
        }
        
        /// <summary>
        ///Forslag til regel for hvordan dosering skal forslås på bakgrunn av vekt, alder og kjønn. Kan f eks være 
        //0.5 g x 2 «hver 3.time» + 1 g hver 6. time.
        ///</summary>
        public IList<Doseringsregel> Doseringsregel {
            get {
                if ((this.DoseringsregelField == default(XTypedList<Doseringsregel>))) {
                    // Creates the Doseringsregel wrapper lazily, resolving items through the M1
                    // type manager.
                    this.DoseringsregelField = new XTypedList<Doseringsregel>(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.DoseringsregelField;
            }
            set {
                if (value == null) {
                    this.DoseringsregelField = null;
                    return;
                }
                if ((this.DoseringsregelField == null)) {
                    // The first non-null assignment seeds the wrapper; later ones go through
                    // SetList on the same object.
                    this.DoseringsregelField = XTypedList<Doseringsregel>.Initialize(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), value, XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                XTypedServices.SetList(this.DoseringsregelField, value);
            }
        }
        
        /// <summary>
        ///Godkjent normaldose i legemidlets preparatomtale i Norge,  Kan være avhengig av f eks pasientgruppe
        ///</summary>
        public IList<GodkjentNormaldose> GodkjentNormaldose {
            get {
                if ((this.GodkjentNormaldoseField == default(XTypedList<GodkjentNormaldose>))) {
                    // Creates the GodkjentNormaldose wrapper lazily on first get.
                    this.GodkjentNormaldoseField = new XTypedList<GodkjentNormaldose>(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.GodkjentNormaldoseField;
            }
            set {
                if (value == null) {
                    this.GodkjentNormaldoseField = null;
                    return;
                }
                if ((this.GodkjentNormaldoseField == null)) {
                    // Seeds the wrapper on the first non-null assignment.
                    this.GodkjentNormaldoseField = XTypedList<GodkjentNormaldose>.Initialize(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), value, XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                XTypedServices.SetList(this.GodkjentNormaldoseField, value);
            }
        }
        
        /// <summary>
        ///Godkjent maksimaldose i legemidlets preparatomtale i Norge
        ///(f eks høy IV dose,   Kan være avhengig av f eks pasientgruppe
        ///</summary>
        public IList<GodkjentMaksimaldose> GodkjentMaksimaldose {
            get {
                if ((this.GodkjentMaksimaldoseField == default(XTypedList<GodkjentMaksimaldose>))) {
                    // Creates the GodkjentMaksimaldose wrapper lazily on first get.
                    this.GodkjentMaksimaldoseField = new XTypedList<GodkjentMaksimaldose>(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.GodkjentMaksimaldoseField;
            }
            set {
                if (value == null) {
                    this.GodkjentMaksimaldoseField = null;
                    return;
                }
                if ((this.GodkjentMaksimaldoseField == null)) {
                    this.GodkjentMaksimaldoseField = XTypedList<GodkjentMaksimaldose>.Initialize(this, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)), value, XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // Replaces the items in place, so the list object returned earlier stays the same.
                XTypedServices.SetList(this.GodkjentMaksimaldoseField, value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                // Hands the runtime this type's own static map, separate from the one in
                // Legemiddelforslag.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Doseringsforslag uses the same namespace as Legemiddelforslag, so it can appear
                // nested under it.
                return XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks this type as coming from a schema element declaration, as
                // Legemiddelforslag does.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Uses the same M1 type manager singleton as the list properties and the explicit
                // conversion.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves Doseringsforslag to a file.
        ///</summary>
        public void Save(string xmlFile) {
               // Writes the underlying untyped XElement to the named file.
               Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Saves Doseringsforslag to a TextWriter.
        ///</summary>
        public void Save(TextWriter tw) {
               Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Saves Doseringsforslag to an XmlWriter.
        ///</summary>
        public void Save(XmlWriter xmlWriter) {
               Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Load Doseringsforslag from a file.
        ///</summary>
        public static new Doseringsforslag Load(string xmlFile) {
            // Hides any inherited static Load so the result is typed as Doseringsforslag.
            return Xml.Schema.Linq.XTypedServices.Load<Doseringsforslag>(xmlFile);
        }
        
        /// <summary>
        ///Load Doseringsforslag from a TextReader.
        ///</summary>
        public static new Doseringsforslag Load(TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Doseringsforslag>(xmlFile);
        }
        
        /// <summary>
        ///Loads an Doseringsforslag instance from a string.
        ///</summary>
        public static new Doseringsforslag Parse(string xml) {
            // Parses an XML string into a Doseringsforslag.
            return Xml.Schema.Linq.XTypedServices.Parse<Doseringsforslag>(xml);
        }
        
        public static explicit operator Doseringsforslag(XElement xe) {
            // Wraps an existing XElement as Doseringsforslag through the M1 type manager.
            // Legemiddelforslag's Doseringsforslag list resolves its items through this same
            // manager.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Doseringsforslag>(xe, ((ILinqToXsdTypeManager)(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        ///Clone the Doseringsforslag object.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Delegates cloning to the runtime's CloneXTypedElement.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Runs once from the static constructor. A repeated name here would throw during type
        /// initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Behandlingsfase", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Both duration children are recorded as TimeSpan, matching the nullable properties
            // above.
            localElementDictionary.Add(XName.Get("MinTidForrigeDosering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.TimeSpan));
            localElementDictionary.Add(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.TimeSpan));
            localElementDictionary.Add(XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Doseringsregel));
            localElementDictionary.Add(XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(GodkjentNormaldose));
            localElementDictionary.Add(XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(GodkjentMaksimaldose));
        }
        
        /// <summary>
        /// Returns the six-element sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
