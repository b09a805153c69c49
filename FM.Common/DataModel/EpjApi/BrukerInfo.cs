/*
 * Maps one XML element in a fixed namespace onto a typed object, so callers read and write its
 * children through properties instead of walking XElement trees. The static constructor runs once
 * per type and fills two static members that every instance shares: a name-to-type dictionary and
 * a sequence content model. The IXMetaData members hand both to the LinqToXsd runtime. Scalar
 * properties go through GetElement and SetElement, with an XML Schema datatype for parsing and
 * formatting. Repeated children are exposed as lazily created XTypedList wrappers bound to this
 * instance. Load, Parse and the explicit XElement conversion create instances, and the Save
 * overloads write the underlying untyped element.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Xml.Linq;
    using System;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>Class that represents the global element {http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12}BrukerInfo in the schema.</summary>
    public class BrukerInfo : XTypedElement, IXMetaData {
        /// <summary>
        /// Cached list wrapper for the repeated Role children. It is null until the Role getter
        /// first runs, and null again after Role is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.Stds.CS> RoleField;

        /// <summary>
        /// Cached wrapper for the repeated Id children, with the same lifecycle as RoleField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.Felleskomponent.V1.Ident> IdField;

        /// <summary>
        /// Cached wrapper for the repeated Telekommunikasjon children, with the same lifecycle as
        /// RoleField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.Felleskomponent.V1.TeleCom> TelekommunikasjonField;

        /// <summary>
        /// Cached wrapper for the repeated Spesialitet children, with the same lifecycle as
        /// RoleField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.Stds.CV> SpesialitetField;

        /// <summary>
        /// Shared by every instance. It holds the child order that GetContentModel returns and is
        /// built once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Shared map from each child element name to the CLR type of its content.
        /// BuildElementDictionary fills it, and LocalElementsDictionary exposes it to the runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>Initializes a new instance of the BrukerInfo class from an existing XElement.</summary>
        /// <param name=" xe" >XElement from which to create the new instance.</param>
        public static explicit operator BrukerInfo(XElement xe) {
            // Converts an XElement already in memory; Load and Parse start from a file, reader or
            // string instead. The shared type manager is passed so nested children resolve to
            // their typed classes. Call it with an explicit cast, as in (BrukerInfo)element.
            return XTypedServices.ToXTypedElement<BrukerInfo>(xe, LinqToXsdTypeManager.Instance);
        }


        /// <summary>Creates a new instance of the BrukerInfo class.</summary>
        static BrukerInfo() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it. Swapping these two lines makes the type initializer throw, so
            // the first use of the type fails with a TypeInitializationException.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Declares the 15 children as one sequence in this exact order, BrukerNavn first and
            // AvdelingResh last. Adding a child means adding it here, in BuildElementDictionary
            // and as a property, with the same local name and namespace in all three places.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("BrukerNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Status", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Passord", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Role", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Etternavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Mellomnavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Fornavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Fodseldato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Kjonn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Nasjonalitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Adresse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Telekommunikasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("AvdelingResh", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }

        /// <summary>Initializes a new instance of the <see cs="BrukerInfo" />class.</summary>
        /// <remarks>Normally you shouldn't be using this constructor directly. Instead use XContainer.XTypedElementConstructor
        /// to generate properly initialized element.</remarks>
        public BrukerInfo() {
        }


        /// <summary>Gets or sets the value of the BrukerNavn element.</summary>
        public string BrukerNavn {
            // Reads the single BrukerNavn child and converts its text with the built-in xs:string
            // datatype. Passord, Etternavn, Mellomnavn, Fornavn and AvdelingResh use the same
            // GetElement and ParseValue pattern.
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("BrukerNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as the BrukerNavn child, formatted with the same xs:string
                // datatype that the getter parses with.
                this.SetElement(XName.Get("BrukerNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>Gets or sets the value of the Status element.</summary>
        public global::FM.Common.DataModel.Stds.CS Status {
            get {
                // Returns the Status child through a cast from the XElement that GetElement finds.
                // No schema datatype is passed, unlike the string properties, because the value is
                // a typed element rather than simple text.
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Status", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                // Stores the typed element as the Status child. Kjonn, Nasjonalitet and Adresse
                // follow this same get and set pattern.
                this.SetElement(XName.Get("Status", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>Gets or sets the value of the Passord element.</summary>
        public string Passord {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Passord", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Passord", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>Gets or sets the list of Role elements.</summary>
        public IList<global::FM.Common.DataModel.Stds.CS> Role {
            get {
                // Creates the wrapper on first read, bound to this instance and the Role name.
                // Later reads return the same list object until Role is assigned null.
                if ((this.RoleField == null)) {
                    this.RoleField = new XTypedList<global::FM.Common.DataModel.Stds.CS>(this, LinqToXsdTypeManager.Instance, XName.Get("Role", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.RoleField;
            }
            set {
                // Assigning null discards only the cached wrapper. The next read builds a fresh
                // wrapper over the same parent and element name.
                if ((value == null)) {
                    this.RoleField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one bound to this instance and fills
                    // it from value.
                    if ((this.RoleField == null)) {
                        this.RoleField = XTypedList<global::FM.Common.DataModel.Stds.CS>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Role", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // A wrapper already exists, so SetList moves the items of value into it.
                        // Any reference to the list obtained earlier therefore stays the same
                        // object.
                        XTypedServices.SetList(this.RoleField, value);
                    }
                }
            }
        }

        /// <summary>Gets or sets the value of the Etternavn element.</summary>
        public string Etternavn {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Etternavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Etternavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>Gets or sets the value of the Mellomnavn element.</summary>
        public string Mellomnavn {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Mellomnavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Mellomnavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>Gets or sets the value of the Fornavn element.</summary>
        public string Fornavn {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Fornavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Fornavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>Gets or sets the value of the Fodseldato element.</summary>
        public System.Nullable<System.DateTime> Fodseldato {
            get {
                // The child is fetched first, unlike in the string getters, so a missing
                // Fodseldato element can be reported as an empty nullable before any parsing is
                // tried.
                XElement tempElement = this.GetElement(XName.Get("Fodseldato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((tempElement == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                // Parsed with the xs:date datatype rather than xs:dateTime, so the element text is
                // expected in date form with no time of day.
                return new System.Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(tempElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // Formats with the same xs:date datatype the getter parses with, which keeps
                // reading and writing consistent.
                this.SetElement(XName.Get("Fodseldato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>Gets or sets the value of the Kjonn element.</summary>
        public global::FM.Common.DataModel.Stds.CS Kjonn {
            get {
                // Kjonn is read as a typed child through a cast, exactly as Status is.
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Kjonn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("Kjonn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>Gets or sets the value of the Nasjonalitet element.</summary>
        public global::FM.Common.DataModel.Stds.CS Nasjonalitet {
            get {
                // Nasjonalitet uses the same typed-child cast as Status and Kjonn.
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Nasjonalitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("Nasjonalitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>Gets or sets the list of Id elements.</summary>
        public IList<global::FM.Common.DataModel.Felleskomponent.V1.Ident> Id {
            get {
                // Same lazy pattern as Role: one wrapper per instance, created on the first read
                // and bound to the Id name.
                if ((this.IdField == null)) {
                    this.IdField = new XTypedList<global::FM.Common.DataModel.Felleskomponent.V1.Ident>(this, LinqToXsdTypeManager.Instance, XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.IdField;
            }
            set {
                // Null resets only the cached wrapper, as in Role. Otherwise the Initialize or
                // SetList branch below applies.
                if ((value == null)) {
                    this.IdField = null;
                }
                else {
                    if ((this.IdField == null)) {
                        this.IdField = XTypedList<global::FM.Common.DataModel.Felleskomponent.V1.Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        XTypedServices.SetList(this.IdField, value);
                    }
                }
            }
        }

        /// <summary>Gets or sets the value of the Adresse element.</summary>
        public global::FM.Common.DataModel.Felleskomponent.V1.Address Adresse {
            get {
                // Returns the Adresse child as an Address through a cast, the same way Status
                // returns its typed child.
                return ((global::FM.Common.DataModel.Felleskomponent.V1.Address)(this.GetElement(XName.Get("Adresse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("Adresse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>Gets or sets the list of Telekommunikasjon elements.</summary>
        public IList<global::FM.Common.DataModel.Felleskomponent.V1.TeleCom> Telekommunikasjon {
            get {
                // Lazily creates the Telekommunikasjon wrapper on the first read, following the
                // Role pattern.
                if ((this.TelekommunikasjonField == null)) {
                    this.TelekommunikasjonField = new XTypedList<global::FM.Common.DataModel.Felleskomponent.V1.TeleCom>(this, LinqToXsdTypeManager.Instance, XName.Get("Telekommunikasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.TelekommunikasjonField;
            }
            set {
                // Null drops the cached Telekommunikasjon wrapper, and the next read rebuilds it.
                if ((value == null)) {
                    this.TelekommunikasjonField = null;
                }
                else {
                    if ((this.TelekommunikasjonField == null)) {
                        this.TelekommunikasjonField = XTypedList<global::FM.Common.DataModel.Felleskomponent.V1.TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Telekommunikasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        XTypedServices.SetList(this.TelekommunikasjonField, value);
                    }
                }
            }
        }

        /// <summary>Gets or sets the list of Spesialitet elements.</summary>
        public IList<global::FM.Common.DataModel.Stds.CV> Spesialitet {
            get {
                // Lazily creates the Spesialitet wrapper on the first read, following the Role
                // pattern.
                if ((this.SpesialitetField == null)) {
                    this.SpesialitetField = new XTypedList<global::FM.Common.DataModel.Stds.CV>(this, LinqToXsdTypeManager.Instance, XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.SpesialitetField;
            }
            set {
                // Null drops the cached Spesialitet wrapper, and the next read rebuilds it.
                if ((value == null)) {
                    this.SpesialitetField = null;
                }
                else {
                    if ((this.SpesialitetField == null)) {
                        this.SpesialitetField = XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        XTypedServices.SetList(this.SpesialitetField, value);
                    }
                }
            }
        }

        /// <summary>Gets or sets the value of the AvdelingResh element.</summary>
        public string AvdelingResh {
            get {
                // AvdelingResh is the last child in the sequence. It is read and written with
                // xs:string like BrukerNavn.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("AvdelingResh", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("AvdelingResh", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Hands the runtime the shared static name-to-type map. Every instance returns the same
        /// dictionary object, so a change to it would affect all BrukerInfo instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Names the root element this class stands for. Its namespace string is identical
                // to the one used for every child name in this class.
                return XName.Get("BrukerInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports Element as the origin, consistent with SchemaName naming an element
                // rather than a schema type.
                return SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Returns the same type manager singleton that the explicit conversion and the
                // list wrappers use, so child types resolve the same way everywhere.
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>Save into xmlFile.</summary>
        /// <param name="xmlFile">File to be used.</param>
        public void Save(string xmlFile) {
            // Serializes Untyped, the underlying XElement, so the saved file holds whatever the
            // property setters have written into it. The TextWriter and XmlWriter overloads do the
            // same to other targets.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>Save using textWriter.</summary>
        /// <param name="tw">TextWriter to be used.</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>Save using xmlWriter.</summary>
        /// <param name="xmlWriter">XmlWriter to be used.</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>Load from xmlFile.</summary>
        /// <param name="xmlFile">File to be used.</param>
        public static BrukerInfo Load(string xmlFile) {
            // Reads a file and returns it typed as BrukerInfo. The TextReader overload and Parse
            // do the same from a reader or an in-memory string.
            return XTypedServices.Load<BrukerInfo>(xmlFile);
        }

        /// <summary>Load from textReader.</summary>
        /// <param name="xmlFile">TextReader to be used.</param>
        public static BrukerInfo Load(TextReader xmlFile) {
            return XTypedServices.Load<BrukerInfo>(xmlFile);
        }

        /// <summary>Parse from string.</summary>
        /// <param name="xml">String to be used.</param>
        public static BrukerInfo Parse(string xml) {
            // Takes the XML text itself, not a path. Use Load when the input is a file name.
            return XTypedServices.Parse<BrukerInfo>(xml);
        }


        /// <summary>Creates a deep copy of the current BrukerInfo object.</summary>
        /// <returns>Returns a new instance of BrukerInfo.</returns>
        public override XTypedElement Clone() {
            // Copies through XTypedServices and returns the base type, so callers must cast the
            // result back to BrukerInfo.
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called only from the static constructor, after the dictionary is created. Dictionary.Add
        /// throws ArgumentException on a repeated key, so each child name may appear only once. The
        /// 15 entries here match the 15 names in the content model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("BrukerNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Status", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Passord", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Role is registered with its item type, not a list type, even though the property
            // exposes a list. Id, Telekommunikasjon and Spesialitet follow the same rule below.
            localElementDictionary.Add(XName.Get("Role", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Etternavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Mellomnavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Fornavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Fodseldato is registered as the non-nullable DateTime, while the property itself
            // returns DateTime?.
            localElementDictionary.Add(XName.Get("Fodseldato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Kjonn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Nasjonalitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("Adresse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Address));
            localElementDictionary.Add(XName.Get("Telekommunikasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.TeleCom));
            localElementDictionary.Add(XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Stds.CV));
            // AvdelingResh is the last entry and matches the last name in the content model
            // sequence.
            localElementDictionary.Add(XName.Get("AvdelingResh", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        /// <summary>
        /// Returns the shared sequence built in the static constructor, from which the runtime
        /// takes the expected child order.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
