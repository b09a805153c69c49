/*
 * Three classes each wrap an XElement and expose its child elements as typed properties. Reads go
 * through GetElement and parse the text with an XML Schema built-in datatype; writes go through
 * SetElement. Each class fills a static name-to-type dictionary once, in its static constructor,
 * and hands it to the library through explicit IXMetaData members, along with its schema name, its
 * origin and the shared LinqToXsdTypeManager instance. LegemiddelUtenMt and EEA also build an
 * ordered sequence content model of their children, while ReseptDokHandelsvare reports the library
 * default. The Save overloads write the untyped element, and Load, Parse, Clone and the explicit
 * conversion all delegate to XTypedServices.
 */
namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01 {
    #pragma warning disable CS0108, CS0114, CS1591, CS8618, CS8603
    
    
    /// <summary>
    ///<para>A class representing element LegemiddelUtenMt:</para> <para /><para>XML Schema Definition: textNoMedNMDDefinition defined at xsd\eresept_1.1\m\RITCommonTypes_v1.0.xsd/1174</para>
    /// </summary>
    public class LegemiddelUtenMt : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type its value is read as. The key is an XName,
        /// so it holds both the local name and the namespace. It is static, so one dictionary
        /// serves every instance, and the library reaches it through the explicit
        /// LocalElementsDictionary member further down.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered list of the three child names. It is built once in the static constructor and
        /// handed out by GetContentModel, and all instances share it. The order is Begrunnelse,
        /// Produsent, DirektesoknadSlv.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Gives a typed view of an existing XElement. The element goes to ToXTypedElement together
        /// with the shared type manager instance, which is the same object the TypeManager member
        /// reports, so conversions and metadata lookups use one manager.
        /// </summary>
        public static explicit operator LegemiddelUtenMt(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LegemiddelUtenMt>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used.
        /// </summary>
        static LegemiddelUtenMt() {
            // The dictionary must exist before BuildElementDictionary adds to it. If these two
            // statements are swapped, Add hits a null field, the static constructor throws, and
            // every later use of the type fails with a TypeInitializationException.
            localElementDictionary = new System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries follow the schema sequence. An XName matches only when both the local
            // name and the namespace match. If an entry here is renamed without also changing the
            // matching property and dictionary entry, the content model and the accessors end up
            // pointing at different elements.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"Produsent", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"DirektesoknadSlv", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
        }
        
        /// <summary>
        /// Parameterless constructor for building a new element in code; children appear only as
        /// properties are set.
        /// </summary>
        public LegemiddelUtenMt() {
        }
        
        /// <summary>
        /// Reads and writes the Begrunnelse child in the m1 namespace. The getter parses the
        /// child's text with the built-in xs:string datatype, and the setter writes through the
        /// same datatype. Both must keep using the identical XName, or a value that was written
        /// would not be read back.
        /// </summary>
        public string Begrunnelse {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Begrunnelse, applied to the Produsent child: xs:string on both get and
        /// set, keyed by the local name plus the m1 namespace.
        /// </summary>
        public string Produsent {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"Produsent", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"Produsent", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Maps the DirektesoknadSlv child through the xs:boolean datatype. Under that standard,
        /// text of true or 1 parses to true and text of false or 0 parses to false. On write, the
        /// bool is formatted through the same datatype.
        /// </summary>
        public bool DirektesoknadSlv {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(GetElement(global::System.Xml.Linq.XName.Get(@"DirektesoknadSlv", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"DirektesoknadSlv", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Implemented explicitly, so the member is reachable only through an IXMetaData reference.
        /// It returns the static field itself, so a change made through this member is seen by
        /// every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the qualified name of the element this class stands for: the local name
        /// LegemiddelUtenMt in the m1 namespace, obtained through XName.Get.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get(@"LegemiddelUtenMt", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }
        
        /// <summary>
        /// Reports the fixed origin value Imported for every instance, telling the library that the
        /// type comes from an imported schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Imported;
            }
        }
        
        /// <summary>
        /// Returns the same shared manager that the explicit conversion passes to ToXTypedElement.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save the instance to the specified file.
        /// </summary>
        /// <param name="xmlFile">name of the file where it is to be saved</param>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement. Whatever children it currently holds, in
            // their current order, are what gets saved.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save the instance to the specified TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to which the instance will be saved.</param>
        public void Save(System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save the instance to the specified XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to which the instance will be saved</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load a LegemiddelUtenMt instance from the specified file.
        /// </summary>
        /// <param name="xmlFile">The file from which the LegemiddelUtenMt instance will be loaded.</param>
        public static LegemiddelUtenMt Load(string xmlFile) {
            // Load is generic on this type, so the library returns the root element it reads
            // already typed as LegemiddelUtenMt.
            return global::Xml.Schema.Linq.XTypedServices.Load<LegemiddelUtenMt>(xmlFile);
        }
        
        /// <summary>
        /// Load a LegemiddelUtenMt instance from the specified TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader used to read the XML from which the LegemiddelUtenMt instance will be loaded.</param>
        public static LegemiddelUtenMt Load(System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<LegemiddelUtenMt>(xmlFile);
        }
        
        /// <summary>
        /// Parse text and try to create an instance of the class LegemiddelUtenMt.
        /// </summary>
        /// <param name="xml">String containing the XML used to create an instance of the LegemiddelUtenMt class.</param>
        /// <remarks>
        ///  This API parses the passed string using an XmlReader. The XmlReader returned by LinqToXsd is an xsi:type aware reader.
        /// </remarks>
        public static LegemiddelUtenMt Parse(string xml) {
            // Works like Load, but the input is an in-memory string instead of a file or reader.
            return global::Xml.Schema.Linq.XTypedServices.Parse<LegemiddelUtenMt>(xml);
        }
        
        /// <summary>
        /// Overrides the base Clone through CloneXTypedElement. The declared return type is the
        /// base XTypedElement, so a caller that needs the derived properties must cast the result
        /// back to LegemiddelUtenMt.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers three children: two map to string and one to bool. Dictionary.Add throws on a
        /// duplicate key. Because this runs inside the static constructor, adding the same child
        /// twice would make the type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Produsent", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"DirektesoknadSlv", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
        }
        
        /// <summary>
        /// Returns the static sequence built in the static constructor rather than building a new
        /// one on each call.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///<para>A class representing element ReseptDokHandelsvare:</para> <para /><para>XML Schema Definition: xsd\eresept_1.1\m\RIMeResept_v1.1.xsd/136</para>
    /// </summary>
    public class ReseptDokHandelsvare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Name-to-type map for the nine children, filled once by BuildElementDictionary. Unlike
        /// the other two classes, this one keeps no content model field next to the dictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Same conversion as in the other classes: ToXTypedElement with the shared type manager
        /// instance.
        /// </summary>
        public static explicit operator ReseptDokHandelsvare(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ReseptDokHandelsvare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Only creates and fills the dictionary. No sequence is built here, which is why
        /// GetContentModel reports the library default.
        /// </summary>
        static ReseptDokHandelsvare() {
            localElementDictionary = new System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public ReseptDokHandelsvare() {
        }
        
        /// <summary>
        /// Complex child. The getter casts the raw XElement from GetElement directly to the CS
        /// type, and the setter passes the object to SetElement with no datatype argument, because
        /// no simple-type parsing is involved.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Varegruppekode {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(global::System.Xml.Linq.XName.Get(@"Varegruppekode", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"Varegruppekode", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Exposed as a nullable decimal, so a missing Antall child can be told apart from a value
        /// of zero.
        /// </summary>
        public System.Nullable<decimal> Antall {
            get {
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get(@"Antall", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // GetElement returns null when there is no Antall child. Returning default here
                // gives a null decimal? instead of passing null on to ParseValue.
                if ((e == null)) {
                    return default(System.Nullable<decimal>);
                }
                else {
                    // Parses the child's text with the xs:decimal datatype. For example, text of
                    // 2.5 reads back as 2.5m and text of 10 as 10m.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
                }
            }
            set {
                // Passes the nullable value to SetElement unchanged, with the xs:decimal datatype.
                // What happens to the child when the value is null is left to SetElement.
                SetElement(global::System.Xml.Linq.XName.Get(@"Antall", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Plain string child, parsed and written with xs:string, in the same way as
        /// Bruksveiledning below.
        /// </summary>
        public string Merknad {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"Merknad", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"Merknad", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same complex-child pattern as Varegruppekode, but cast to the CV type. ProdGruppe below
        /// uses that type too, under a different element name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV RefHjemmel {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(global::System.Xml.Linq.XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// String child in the m1 namespace that uses the xs:string datatype on both the get and
        /// set paths.
        /// </summary>
        public string Bruksveiledning {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"Bruksveiledning", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"Bruksveiledning", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Another CV child. Its XName differs from RefHjemmel's only in the local name, so the two
        /// are stored as separate children.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV ProdGruppe {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(global::System.Xml.Linq.XName.Get(@"ProdGruppe", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"ProdGruppe", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// The last three children belong to the forskrivning namespace, not m1. An element named
        /// Brystprotese in the m1 namespace would not match this XName, and reading this property
        /// would then find nothing.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese Brystprotese {
            get {
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese)(GetElement(global::System.Xml.Linq.XName.Get(@"Brystprotese", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"Brystprotese", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Keyed by the forskrivning namespace, like Brystprotese. The getter and setter must use
        /// the identical XName; otherwise a write creates a child that the read never sees.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel Naringsmiddel {
            get {
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel)(GetElement(global::System.Xml.Linq.XName.Get(@"Naringsmiddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"Naringsmiddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Third child from the forskrivning namespace. It follows the same cast-on-read,
        /// pass-through-on-write pattern as the other two.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr MedForbMatr {
            get {
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr)(GetElement(global::System.Xml.Linq.XName.Get(@"MedForbMatr", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"MedForbMatr", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary through the explicit IXMetaData member, as the
        /// other classes do.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name ReseptDokHandelsvare in the m1 namespace, even though some of its
        /// children come from the forskrivning namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get(@"ReseptDokHandelsvare", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }
        
        /// <summary>
        /// Fixed origin value Imported, the same for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Imported;
            }
        }
        
        /// <summary>
        /// Same shared type manager as the explicit conversion uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save the instance to the specified file.
        /// </summary>
        /// <param name="xmlFile">name of the file where it is to be saved</param>
        public void Save(string xmlFile) {
            // Saves the untyped element as it stands, with no reordering of children by this
            // class.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save the instance to the specified TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to which the instance will be saved.</param>
        public void Save(System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save the instance to the specified XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to which the instance will be saved</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load a ReseptDokHandelsvare instance from the specified file.
        /// </summary>
        /// <param name="xmlFile">The file from which the ReseptDokHandelsvare instance will be loaded.</param>
        public static ReseptDokHandelsvare Load(string xmlFile) {
            // The generic Load returns the file's root element typed as ReseptDokHandelsvare.
            return global::Xml.Schema.Linq.XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }
        
        /// <summary>
        /// Load a ReseptDokHandelsvare instance from the specified TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader used to read the XML from which the ReseptDokHandelsvare instance will be loaded.</param>
        public static ReseptDokHandelsvare Load(System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }
        
        /// <summary>
        /// Parse text and try to create an instance of the class ReseptDokHandelsvare.
        /// </summary>
        /// <param name="xml">String containing the XML used to create an instance of the ReseptDokHandelsvare class.</param>
        /// <remarks>
        ///  This API parses the passed string using an XmlReader. The XmlReader returned by LinqToXsd is an xsi:type aware reader.
        /// </remarks>
        public static ReseptDokHandelsvare Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<ReseptDokHandelsvare>(xml);
        }
        
        /// <summary>
        /// Clone returns the base XTypedElement type, so callers cast it back to
        /// ReseptDokHandelsvare.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Pairs each property's element name with its CLR type. The three forskrivning entries
        /// must carry the same namespace URI as their properties, and every key must stay unique,
        /// or Add throws inside the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Varegruppekode", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Registered as decimal, the type underneath the decimal? that the property exposes.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Antall", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Merknad", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Bruksveiledning", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"ProdGruppe", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            // The forskrivning namespace here matches the namespace used by the Brystprotese
            // property's getter and setter.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Brystprotese", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"Naringsmiddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"MedForbMatr", @"http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr));
        }
        
        /// <summary>
        /// This class declares no sequence, so it reports the library's shared default entity
        /// instead of a per-class ordered list.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///<para>A class representing element EEA:</para> <para /><para>XML Schema Definition: xsd\eresept_1.1\m\RIMeResept_v1.1.xsd/258</para>
    /// </summary>
    public class EEA : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Name-to-type map for the seven children, shared by all instances and filled once.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the seven children, built once and returned by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts through ToXTypedElement with the shared type manager instance.
        /// </summary>
        public static explicit operator EEA(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<EEA>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary before filling it, for the same reason as in the other static
        /// constructors, and then builds the sequence.
        /// </summary>
        static EEA() {
            localElementDictionary = new System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Order: EOSDok, EEACardId, EEAId, EEAtrygdekontorNavn, EEAtrygdekontorNr,
            // EEAgyldighetFra, EEAgyldighet. If a child is renamed, it must change here, in its
            // property and in BuildElementDictionary together.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"EOSDok", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"EEACardId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"EEAId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNr", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"EEAgyldighetFra", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get(@"EEAgyldighet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
        }
        
        public EEA() {
        }
        
        /// <summary>
        /// Complex CS child. It is cast on read and passed to SetElement as an object on write,
        /// with no datatype.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS EOSDok {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(global::System.Xml.Linq.XName.Get(@"EOSDok", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"EOSDok", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// String child read and written with xs:string. The three string properties that follow
        /// use the same pattern under their own names.
        /// </summary>
        public string EEACardId {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"EEACardId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"EEACardId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string EEAId {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"EEAId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"EEAId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string EEAtrygdekontorNavn {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string EEAtrygdekontorNr {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNr", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNr", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable DateTime so that a missing child reads as null rather than as
        /// default(DateTime).
        /// </summary>
        public System.Nullable<System.DateTime> EEAgyldighetFra {
            get {
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get(@"EEAgyldighetFra", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // A missing EEAgyldighetFra child returns null here, before any parsing is
                // attempted.
                if ((e == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                else {
                    // Parses with the xs:date datatype, not xs:dateTime, so the child's text is
                    // read as a calendar date.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            set {
                // Writes through the same xs:date datatype that the getter uses. The nullable
                // value goes to SetElement unchanged.
                SetElement(global::System.Xml.Linq.XName.Get(@"EEAgyldighetFra", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as EEAgyldighetFra: null when the child is missing, xs:date on both read
        /// and write.
        /// </summary>
        public System.Nullable<System.DateTime> EEAgyldighet {
            get {
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get(@"EEAgyldighet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((e == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                else {
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get(@"EEAgyldighet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary through the explicit IXMetaData member.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name EEA in the m1 namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get(@"EEA", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }
        
        /// <summary>
        /// Fixed origin value Imported.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Imported;
            }
        }
        
        /// <summary>
        /// Same shared type manager that the explicit conversion uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save the instance to the specified file.
        /// </summary>
        /// <param name="xmlFile">name of the file where it is to be saved</param>
        public void Save(string xmlFile) {
            // Writes the untyped element with its children in their current order.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save the instance to the specified TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to which the instance will be saved.</param>
        public void Save(System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save the instance to the specified XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to which the instance will be saved</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load a EEA instance from the specified file.
        /// </summary>
        /// <param name="xmlFile">The file from which the EEA instance will be loaded.</param>
        public static EEA Load(string xmlFile) {
            // The generic Load returns the root element typed as EEA.
            return global::Xml.Schema.Linq.XTypedServices.Load<EEA>(xmlFile);
        }
        
        /// <summary>
        /// Load a EEA instance from the specified TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader used to read the XML from which the EEA instance will be loaded.</param>
        public static EEA Load(System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<EEA>(xmlFile);
        }
        
        /// <summary>
        /// Parse text and try to create an instance of the class EEA.
        /// </summary>
        /// <param name="xml">String containing the XML used to create an instance of the EEA class.</param>
        /// <remarks>
        ///  This API parses the passed string using an XmlReader. The XmlReader returned by LinqToXsd is an xsi:type aware reader.
        /// </remarks>
        public static EEA Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<EEA>(xml);
        }
        
        /// <summary>
        /// Returns the base XTypedElement type, so callers cast it back to EEA.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers seven entries: one CS, four strings and two DateTime values. Keys must stay
        /// unique, or Add fails inside the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"EOSDok", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"EEACardId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"EEAId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"EEAtrygdekontorNr", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            // Both date children register System.DateTime, the non-nullable type underneath their
            // decimal-style nullable properties.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"EEAgyldighetFra", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get(@"EEAgyldighet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the static sequence that all EEA instances share.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    #pragma warning restore CS0108, CS0114, CS1591, CS8618, CS8603
}
