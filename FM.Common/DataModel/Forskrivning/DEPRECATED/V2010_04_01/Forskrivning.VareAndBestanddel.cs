/*
 * Defines typed LINQ to XSD wrappers over XElement trees for one prescription schema namespace.
 * typeVare is a product type with six child elements. BestanddelLegemiddel and BestanddelAnnet are
 * two variants of typeBestanddel. Brystprotese is a global element whose content is a typeVare.
 * Each type fills a static dictionary, mapping child element names to CLR types, once in its
 * static constructor, and the type manager uses it to type children on read. Where the schema
 * defines an order, the type also builds a sequence content model for its children. Properties
 * read and write child elements by qualified name through GetElement/SetElement, while
 * Brystprotese forwards every property to the typeVare it holds and keeps both bound to the same
 * XElement.
 */
using System;
using System.Collections.Generic;
using Xml.Schema.Linq;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    /// <summary>
    /// Complex schema type for a product. Each property maps to one child element, and the content
    /// model built in the static constructor fixes the child order as Nr, Navn, ProduktInfoVare,
    /// Leverandor, PrisVare, Refusjon.
    /// </summary>
    public class typeVare : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view over the repeated PrisVare children. It stays null until the PrisVare
        /// getter runs or the setter receives a non-null list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PrisVare> PrisVareField;
        
        /// <summary>
        /// Lets callers write (typeVare)element to get a typed view of an existing XElement through
        /// the shared type manager.
        /// </summary>
        public static explicit operator typeVare(XElement xe) {
            return XTypedServices.ToXTypedElement<typeVare>(xe, LinqToXsdTypeManager.Instance);
        }
        #region IXMetaData Members
        
        /// <summary>
        /// Shared by all instances and filled exactly once by the static constructor. The type
        /// manager looks up a child's name here to decide which CLR type to materialize it as.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            // Qualified schema name of this type in the prescription namespace; the namespace
            // string must match the one used for every child name below.
            get { return XName.Get("typeVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"); }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            // Fragment marks this as a type rather than a global element, so on its own it is not
            // a document root; Brystprotese wraps it to form one.
            get { return SchemaOrigin.Fragment; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return LinqToXsdTypeManager.Instance; }
        }
        #endregion
        
        public typeVare() {
        }
        
        /// <summary>
        /// Runs once before first use. The dictionary is filled first, and the content model is
        /// then stored in the static field that GetContentModel returns.
        /// </summary>
        static typeVare() {
            BuildElementDictionary();
            // Ordered sequence of the six children. Listing a name here but not in the dictionary,
            // or the reverse, would leave that child's order and its typing out of step.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get(
                                "Nr", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
                        new NamedContentModelEntity(
                            XName.Get(
                                "Navn", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
                        new NamedContentModelEntity(
                            XName.Get(
                                "ProduktInfoVare", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
                        new NamedContentModelEntity(
                            XName.Get(
                                "Leverandor", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
                        new NamedContentModelEntity(
                            XName.Get(
                                "PrisVare", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
                        new NamedContentModelEntity(
                            XName.Get(
                                "Refusjon", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }

        /// <summary>
        /// Returns the same static instance for every object, so the model must not be changed per
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Read and written as text typed by the built-in xs:string datatype, which is passed both
        /// to ParseValue on read and to SetElement on write.
        /// </summary>
        public string Nr {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string Navn {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// GetElement returns the child already typed through the dictionary entry for
        /// ProduktInfoVare, and the getter then only casts it.
        /// </summary>
        public ProduktInfoVare ProduktInfoVare {
            get {
                return ((ProduktInfoVare)(base.GetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public Leverandor Leverandor {
            get {
                return ((Leverandor)(base.GetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Lazily builds a list bound to this element and the PrisVare name, so adding or removing
        /// items on the returned list edits the PrisVare children in the XML directly.
        /// </summary>
        public IList<PrisVare> PrisVare {
            get {
                if ((this.PrisVareField == null)) {
                    this.PrisVareField = new XTypedList<PrisVare>(this, LinqToXsdTypeManager.Instance, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.PrisVareField;
            }
            set {
                // Only the cached field is cleared and no XML call is made here, so a later get
                // builds a fresh view over whatever PrisVare children are present.
                if ((value == null)) {
                    this.PrisVareField = null;
                }
                else {
                    if ((this.PrisVareField == null)) {
                        // With no cached list yet, Initialize creates one bound to this element
                        // and seeded from the given items.
                        this.PrisVareField = XTypedList<PrisVare>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        // With a cached list already present, SetList replaces its contents with
                        // the given items, so callers holding the old list see the change.
                        XTypedServices.SetList(this.PrisVareField, value);
                    }
                }
            }
        }
        
        public Refusjon Refusjon {
            get {
                return ((Refusjon)(base.GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// Typed deep copy built through XTypedServices.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<typeVare>(this);
        }
        
        #region Private Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once, which the static
        /// constructor guarantees.
        /// </summary>
        static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(ProduktInfoVare));
            localElementDictionary.Add(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Leverandor));
            localElementDictionary.Add(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PrisVare));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Refusjon));
        }
        #endregion
    }
    
    /// <summary>
    /// A typeBestanddel variant whose children point to a drug through one of three references:
    /// brand, package or active substance.
    /// </summary>
    public class BestanddelLegemiddel : typeBestanddel, IXMetaData {
        
        public static explicit operator BestanddelLegemiddel(XElement xe) {
            return XTypedServices.ToXTypedElement<BestanddelLegemiddel>(xe, LinqToXsdTypeManager.Instance);
        }
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get { return XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"); }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.Fragment; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return LinqToXsdTypeManager.Instance; }
        }
        #endregion
        
        public BestanddelLegemiddel() {
        }
        
        /// <summary>
        /// Only the dictionary is built here. No sequence is defined, so GetContentModel falls back
        /// to the default model.
        /// </summary>
        static BestanddelLegemiddel() {
            BuildElementDictionary();
        }

        /// <summary>
        /// Default model, so no explicit child order is declared for this class.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }

        /// <summary>
        /// Typed child read and set by qualified name. Its type comes from the dictionary entry for
        /// LegemiddelMerkevare.
        /// </summary>
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return ((LegemiddelMerkevare)(base.GetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as LegemiddelMerkevare, for the package reference.
        /// </summary>
        public Legemiddelpakning Legemiddelpakning {
            get {
                return ((Legemiddelpakning)(base.GetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as LegemiddelMerkevare, for the active-substance reference.
        /// </summary>
        public LegemiddelVirkestoff LegemiddelVirkestoff {
            get {
                return ((LegemiddelVirkestoff)(base.GetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<BestanddelLegemiddel>(this);
        }
        
        #region Private Members
        /// <summary>
        /// Mengde is registered with the PQ type even though this class declares no Mengde
        /// property. That lets a Mengde child read through this class be typed as PQ.
        /// </summary>
        static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(LegemiddelMerkevare));
            localElementDictionary.Add(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Legemiddelpakning));
            localElementDictionary.Add(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(LegemiddelVirkestoff));
        }
        #endregion
    }

    /// <summary>
    /// A typeBestanddel variant for an ingredient given as free text, holding an amount followed by
    /// a name/form/strength string.
    /// </summary>
    public class BestanddelAnnet : typeBestanddel, IXMetaData {
        
        public static explicit operator BestanddelAnnet(XElement xe) {
            return XTypedServices.ToXTypedElement<BestanddelAnnet>(xe, LinqToXsdTypeManager.Instance);
        }
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get { return XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"); }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.Fragment; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return LinqToXsdTypeManager.Instance; }
        }
        #endregion
        
        public BestanddelAnnet() {
        }
        
        static BestanddelAnnet() {
            BuildElementDictionary();
            // Sequence with Mengde before NavnFormStyrke. Both names are also registered in the
            // dictionary with their CLR types.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get(
                                "Mengde", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
                        new NamedContentModelEntity(
                            XName.Get(
                                "NavnFormStyrke", 
                                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Text child parsed and written with the built-in xs:string datatype, the same way as Nr
        /// in typeVare.
        /// </summary>
        public string NavnFormStyrke {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<BestanddelAnnet>(this);
        }
        
        #region Private Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        #endregion
    }

    /// <summary>
    /// Global element whose content is a typeVare. It holds that instance in ContentField and
    /// forwards each product property to it, adding load, parse and save entry points.
    /// </summary>
    public class Brystprotese : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Inner content object. It is assigned only by SetInnerType, so each constructor path goes
        /// through that method.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private typeVare ContentField;
        
        public static explicit operator Brystprotese(XElement xe) {
            // The second type argument tells XTypedServices to build a typeVare for the content
            // and wrap it as Brystprotese.
            return XTypedServices.ToXTypedElement<Brystprotese, typeVare>(xe, LinqToXsdTypeManager.Instance);
        }
        #region IXMetaData Members
        
        /// <summary>
        /// Child typing is taken from the content object, so this element resolves children exactly
        /// as typeVare does.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get { return ((IXMetaData)(this.Content)).LocalElementsDictionary; }
        }
        #endregion
        #region IXMetaData Members
        
        XTypedElement IXMetaData.Content {
            get { return Content; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get { return XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"); }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            // Element origin, unlike the Fragment origin of typeVare, marks this as a global
            // element that can be a document root.
            get { return SchemaOrigin.Element; }
        }
        #endregion
        #region IXMetaData Members
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return LinqToXsdTypeManager.Instance; }
        }
        #endregion
        /// <summary>
        /// The setter must update both the wrapper and the content. Without the second assignment,
        /// the forwarding properties would keep reading the old tree.
        /// </summary>
        public override XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// Read-only. Replacing the content is possible only through a constructor.
        /// </summary>
        public typeVare Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Each product property below forwards straight to ContentField, so reads and writes land
        /// in the shared XML.
        /// </summary>
        public string Nr {
            get {
                return this.ContentField.Nr;
            }
            set {
                this.ContentField.Nr = value;
            }
        }
        
        public string Navn {
            get {
                return this.ContentField.Navn;
            }
            set {
                this.ContentField.Navn = value;
            }
        }
        
        public ProduktInfoVare ProduktInfoVare {
            get {
                return this.ContentField.ProduktInfoVare;
            }
            set {
                this.ContentField.ProduktInfoVare = value;
            }
        }
        
        public Leverandor Leverandor {
            get {
                return this.ContentField.Leverandor;
            }
            set {
                this.ContentField.Leverandor = value;
            }
        }
        
        /// <summary>
        /// Returns the content's cached list, so edits on it change the PrisVare children of this
        /// element.
        /// </summary>
        public IList<PrisVare> PrisVare {
            get {
                return this.ContentField.PrisVare;
            }
            set {
                this.ContentField.PrisVare = value;
            }
        }
        
        public Refusjon Refusjon {
            get {
                return this.ContentField.Refusjon;
            }
            set {
                this.ContentField.Refusjon = value;
            }
        }

        /// <summary>
        /// Starts from an empty typeVare.
        /// </summary>
        public Brystprotese() {
            this.SetInnerType(new typeVare());
        }
        
        /// <summary>
        /// The given content goes through SetInnerType, which may copy it.
        /// </summary>
        public Brystprotese(typeVare content) {
            this.SetInnerType(content);
        }
        
        /// <summary>
        /// Each Save overload writes the current Untyped tree, which is shared with the content.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// The two Load overloads and Parse all build the wrapper and its typeVare content in one
        /// step from the XML source.
        /// </summary>
        public static Brystprotese Load(string xmlFile) {
            return XTypedServices.Load<Brystprotese, typeVare>(xmlFile, LinqToXsdTypeManager.Instance);
        }
        
        public static Brystprotese Load(TextReader xmlFile) {
            return XTypedServices.Load<Brystprotese, typeVare>(xmlFile, LinqToXsdTypeManager.Instance);
        }
        
        public static Brystprotese Parse(string xml) {
            return XTypedServices.Parse<Brystprotese, typeVare>(xml, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// GetCloneIfRooted works on a copy when the content already sits inside another tree, so
        /// that tree is not disturbed. SetName then binds this wrapper to the content's element
        /// under this element's qualified name.
        /// </summary>
        private void SetInnerType(typeVare ContentField) {
            this.ContentField = ((typeVare)(XTypedServices.GetCloneIfRooted(ContentField)));
            XTypedServices.SetName(this, this.ContentField);
        }

        /// <summary>
        /// Default model; child order comes from the content's typeVare model instead.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }

        /// <summary>
        /// Deep-copies the content and wraps the copy, so the clone shares no XML with the
        /// original.
        /// </summary>
        public override XTypedElement Clone() {
            return new Brystprotese(((typeVare)(this.Content.Clone())));
        }
    }
}
