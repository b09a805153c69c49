/*
 * Maps one XML export document onto a tree of typed wrapper classes built on the LINQ to XSD
 * runtime (Xml.Schema.Linq), so that callers read and write child elements through properties
 * instead of querying XElement trees by hand. ExportImport is the root, and each nested class
 * wraps one kind of child element, in a single namespace shared by every name here. A property
 * getter finds a child by qualified name and does one of three things: it converts the child to
 * its wrapper type through an explicit cast, parses its text with a built-in XML Schema datatype,
 * or returns a cached live list over all children of that name. Each class fills a static
 * name-to-type dictionary in its static constructor. Through explicit IXMetaData members it
 * reports that dictionary, its schema name, its origin, its content model and the shared type
 * manager to the runtime. Documents come in through Load, Parse or the explicit XElement
 * conversion and go out through the Save overloads.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
	using System.Xml.Schema;
	using System.Xml.Linq;
	using Xml.Schema.Linq;
	using System.Collections.Generic;
	using System;

	/// <summary>
	/// Root wrapper for the whole export. It caches list wrappers for the four children that may
	/// repeat: Institusjon and the three local product kinds. It holds no state for the other five
	/// children (Brukere, ForskrivningsMaler, Rapporter, Protokoller, Inboks). Their getters look
	/// them up in the underlying element on every access, so nothing here can go stale when the XML
	/// is edited by other means.
	/// </summary>
	public class ExportImport : XTypedElement, IXMetaData {
        /// <summary>
        /// Like every backing field in these classes, this one is hidden from debugger views so
        /// that the debugger shows the typed properties instead of the cache. It stays null until
        /// the Institusjon getter first runs or the setter assigns a non-null list, and it goes
        /// back to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<InstitusjonLocalType> InstitusjonField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<LokaltLegemiddelLocalType> LokaltLegemiddelField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<LokaltMagistreltLegemiddelLocalType> LokaltMagistreltLegemiddelField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<LokaltKosttilskuddLocalType> LokaltKosttilskuddField;

        /// <summary>
        /// One map shared by all ExportImport instances, pairing the qualified name of each direct
        /// child with the CLR type that wraps it. The field initializer runs before the static
        /// constructor body, so the dictionary already exists when BuildElementDictionary adds to
        /// it. If the dictionary were created only after that call, the first Add would throw
        /// NullReferenceException inside type initialization.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// The nine direct children in their expected order, from Brukere to Inboks, handed out by
        /// GetContentModel. The runtime can use this sequence to decide where a newly set child
        /// goes among siblings that already exist. Changing the order here affects where new
        /// children are written; each getter finds its child by name only.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel = new SequenceContentModelEntity(
            new ContentModelEntity[] {
                    new NamedContentModelEntity(
                        XName.Get("Brukere", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("Institusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("ForskrivningsMaler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("Rapporter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("Protokoller", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("LokaltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("LokaltMagistreltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("LokaltKosttilskudd", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(
                        XName.Get("Inboks", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

        /// <summary>
        /// Runs once, before the first use of ExportImport. Dictionary.Add throws on a duplicate
        /// key, so a name repeated in BuildElementDictionary would fail here. The failure would
        /// then show up as a TypeInitializationException on every later attempt to use the type,
        /// not only on the first one.
        /// </summary>
        static ExportImport() {
            BuildElementDictionary();
        }

        /// <summary>
        /// Wraps an XElement that already exists, such as the root of an XDocument loaded
        /// elsewhere, as an ExportImport, using the shared type manager. The cast is explicit
        /// because the compiler cannot check that the element really has this shape. Passing an
        /// element with a different name or content is not caught at compile time.
        /// </summary>
        public static explicit operator ExportImport(XElement xe) {
            return XTypedServices.ToXTypedElement<ExportImport>(xe, LinqToXsdTypeManager.Instance);
        }
        
		/// <summary>
		/// A single child. The getter takes the element GetElement finds under the Brukere name and
		/// converts it through the explicit operator of BrukereLocalType. The setter hands the
		/// wrapper to SetElement under the same qualified name. Both accessors must use the
		/// identical name and namespace, or a value written by one could not be read back by the
		/// other.
		/// </summary>
		public BrukereLocalType Brukere {
			get {
				return ((BrukereLocalType)(base.GetElement(XName.Get("Brukere", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(XName.Get("Brukere", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}

		/// <summary>
		/// A repeating child, exposed as a list that writes through to the XML. Edits made through
		/// the returned IList, such as Add, Remove or setting an index, act on the Institusjon
		/// children of this element, not on a detached collection. Repeated reads return the same
		/// wrapper object once it has been built.
		/// </summary>
		public IList<InstitusjonLocalType> Institusjon {
			get {
                // The wrapper is built only on first read, so documents that never touch this list
                // never allocate it. It is bound to this element, the shared type manager and the
                // Institusjon name. That name must stay the same as the one registered in
                // BuildElementDictionary and listed in contentModel.
                if ((this.InstitusjonField == null)) {
				    this.InstitusjonField = new XTypedList<InstitusjonLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Institusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.InstitusjonField;
			}
			set {
                // Assigning null only drops the cached wrapper. No call in this branch edits the
                // XML, so the next read builds a new wrapper over whatever Institusjon children
                // are still present.
                if ((value == null)) {
                    this.InstitusjonField = null;
                }
                else {
                    // This is the first assignment, so no wrapper exists yet. Initialize creates
                    // the wrapper and fills it from the given sequence in a single step.
                    if ((this.InstitusjonField == null)) {
                        this.InstitusjonField = XTypedList<InstitusjonLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Institusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        // A wrapper already exists and may already have been handed to callers.
                        // SetList therefore replaces its contents in place instead of putting a
                        // new object in the field, so a list a caller got earlier shows the newly
                        // assigned items.
                        XTypedServices.SetList(this.InstitusjonField, value);
                    }
                }
            }
		}

		/// <summary>
		/// Uses the same single-child pattern as Brukere, keyed on ForskrivningsMaler. The Mal
		/// entries themselves sit one level down, in the Mal list of the wrapper this returns.
		/// </summary>
		public ForskrivningsMalerLocalType ForskrivningsMaler {
			get {
				return ((ForskrivningsMalerLocalType)(base.GetElement(XName.Get("ForskrivningsMaler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(XName.Get("ForskrivningsMaler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}

		/// <summary>
		/// A single child whose Rapport list holds the individual entries. Reading this property
		/// only looks the child up and never adds it, so on a document without Rapporter the result
		/// depends solely on what GetElement returns.
		/// </summary>
		public RapporterLocalType Rapporter {
			get {
				return ((RapporterLocalType)(base.GetElement(XName.Get("Rapporter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(XName.Get("Rapporter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}

		/// <summary>
		/// A single Protokoller child. Its Protokoll list holds the entries, and each entry carries
		/// its own Maler list two levels below the root.
		/// </summary>
		public ProtokollerLocalType Protokoller {
			get {
				return ((ProtokollerLocalType)(base.GetElement(XName.Get("Protokoller", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(XName.Get("Protokoller", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}

		/// <summary>
		/// Uses the same lazy, cached list pattern as Institusjon, with the same null and replace
		/// rules. Each item converts to LokaltLegemiddelLocalType, which holds an Id and a
		/// LokalVare child.
		/// </summary>
		public IList<LokaltLegemiddelLocalType> LokaltLegemiddel {
			get {
                if ((this.LokaltLegemiddelField == null)) {
				    this.LokaltLegemiddelField = new XTypedList<LokaltLegemiddelLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("LokaltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.LokaltLegemiddelField;
			}
			set {
                if ((value == null)) {
                    this.LokaltLegemiddelField = null;
                }
                else {
                    if ((this.LokaltLegemiddelField == null)) {
                        this.LokaltLegemiddelField = XTypedList<LokaltLegemiddelLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("LokaltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        XTypedServices.SetList(this.LokaltLegemiddelField, value);
                    }
                }
            }
		}

		/// <summary>
		/// The element type is written with its full namespace here. It is the same
		/// System.Collections.Generic.IList the other list properties return, so callers see no
		/// difference, and the caching and null rules match Institusjon.
		/// </summary>
		public System.Collections.Generic.IList<LokaltMagistreltLegemiddelLocalType> LokaltMagistreltLegemiddel {
			get {
                if ((this.LokaltMagistreltLegemiddelField == null)) {
				    this.LokaltMagistreltLegemiddelField = new XTypedList<LokaltMagistreltLegemiddelLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("LokaltMagistreltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.LokaltMagistreltLegemiddelField;
			}
			set {
                if ((value == null)) {
                    this.LokaltMagistreltLegemiddelField = null;
                }
                else {
                    if ((this.LokaltMagistreltLegemiddelField == null)) {
                        this.LokaltMagistreltLegemiddelField = XTypedList<LokaltMagistreltLegemiddelLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("LokaltMagistreltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        XTypedServices.SetList(this.LokaltMagistreltLegemiddelField, value);
                    }
                }
            }
		}

		/// <summary>
		/// Its items have the same shape as LokaltLegemiddel items, an Id and a LokalVare. The two
		/// lists filter on different element names, though, so neither list ever sees the other's
		/// children.
		/// </summary>
		public IList<LokaltKosttilskuddLocalType> LokaltKosttilskudd {
			get {
                if ((this.LokaltKosttilskuddField == null)) {
				    this.LokaltKosttilskuddField = new XTypedList<LokaltKosttilskuddLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("LokaltKosttilskudd", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.LokaltKosttilskuddField;
			}
			set {
                if ((value == null)) {
                    this.LokaltKosttilskuddField = null;
                }
                else {
                    if ((this.LokaltKosttilskuddField == null)) {
                        this.LokaltKosttilskuddField = XTypedList<LokaltKosttilskuddLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("LokaltKosttilskudd", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        XTypedServices.SetList(this.LokaltKosttilskuddField, value);
                    }
                }
            }
		}

		/// <summary>
		/// The last child in the root sequence. Its wrapper holds the Melding list.
		/// </summary>
		public InboksLocalType Inboks {
			get {
				return ((InboksLocalType)(base.GetElement(XName.Get("Inboks", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(XName.Get("Inboks", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}

        /// <summary>
        /// Explicit IXMetaData member that returns the static name-to-type map. The runtime can use
        /// it to pick which wrapper class to build for each child name it meets under this element.
        /// Because the map is static, every instance reports the same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name of the element this class stands for. The root reports ExportImport,
        /// in the same namespace that every child name in the document uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ExportImport", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        /// <summary>
        /// The root reports Element, marking it as a top-level declaration. Every nested class
        /// reports LocalElement, since each exists only inside its parent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get {
                return SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// Every class returns the same LinqToXsdTypeManager singleton. It is the instance passed
        /// to every XTypedList constructor and every ToXTypedElement call here, so type lookups
        /// stay consistent across the whole tree.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the untyped element behind this wrapper to the named file. The wrappers keep no
        /// separate copy of child values, so the file reflects the current XML tree, including
        /// edits made through any property or list.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Writes the same content to a TextWriter that the caller supplies, for example a
        /// StringWriter when the XML is needed as a string.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// XmlWriter overload, for callers who control formatting through XmlWriterSettings or
        /// write this document as part of a larger output.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Reads the named file and returns its root wrapped as ExportImport. The generic argument
        /// tells the runtime which root wrapper type to build.
        /// </summary>
        public static ExportImport Load(string xmlFile) {
            return XTypedServices.Load<ExportImport>(xmlFile);
        }

        /// <summary>
        /// Reader overload. Despite its name, the parameter accepts any TextReader, such as a
        /// StreamReader or a StringReader, not only a file.
        /// </summary>
        public static ExportImport Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<ExportImport>(xmlFile);
        }

        /// <summary>
        /// Takes the XML text itself, not a path. A string holding a file path belongs with the
        /// Load overload instead.
        /// </summary>
        public static ExportImport Parse(string xml) {
            return XTypedServices.Parse<ExportImport>(xml);
        }
        
        /// <summary>
        /// Returns the copy made by CloneXTypedElement. The declared return type is XTypedElement
        /// because this method overrides the base member, so callers cast the result back to
        /// ExportImport.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ExportImport>(this);
        }
        
        /// <summary>
        /// Registers each of the nine direct children with its wrapper type. Each name must match
        /// the XName string used in its property and the matching entry in contentModel. A name
        /// present in one of these places but missing from another would describe the element
        /// inconsistently to the runtime.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Brukere", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BrukereLocalType));
            localElementDictionary.Add(XName.Get("Institusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(InstitusjonLocalType));
            localElementDictionary.Add(XName.Get("ForskrivningsMaler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ForskrivningsMalerLocalType));
            localElementDictionary.Add(XName.Get("Rapporter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(RapporterLocalType));
            localElementDictionary.Add(XName.Get("Protokoller", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ProtokollerLocalType));
            localElementDictionary.Add(XName.Get("LokaltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokaltLegemiddelLocalType));
            localElementDictionary.Add(XName.Get("LokaltMagistreltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokaltMagistreltLegemiddelLocalType));
            localElementDictionary.Add(XName.Get("LokaltKosttilskudd", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokaltKosttilskuddLocalType));
            localElementDictionary.Add(XName.Get("Inboks", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(InboksLocalType));
        }

        /// <summary>
        /// Returns the static nine-entry sequence declared above. Every call gives the same
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
		/// <summary>
		/// Wrapper for the Brukere child. Its only content is the repeating Helseperson list, and
		/// it nests HelsepersonLocalType, the class that describes each entry.
		/// </summary>
		public class BrukereLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<HelsepersonLocalType> HelsepersonField;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            /// <summary>
            /// A one-entry sequence. Helseperson is the only child this element expects, repeated
            /// as many times as the list holds items.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Helseperson", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            /// <summary>
            /// Fills this class's own dictionary. Each nested class has a separate static
            /// dictionary, so the same child name, such as Id or Melding, can map to different
            /// types under different parents without clashing.
            /// </summary>
            static BrukereLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator BrukereLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<BrukereLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			/// <summary>
			/// A live list of Helseperson children. It follows the root Institusjon rules: built on
			/// first read, cleared from the cache by a null assignment, and refilled in place by
			/// later assignments.
			/// </summary>
			public IList<HelsepersonLocalType> Helseperson {
				get {
                    if ((this.HelsepersonField == null)) {
					    this.HelsepersonField = new XTypedList<HelsepersonLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Helseperson", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.HelsepersonField;
				}
				set {
                    if ((value == null)) {
                        this.HelsepersonField = null;
                    }
                    else {
                        if ((this.HelsepersonField == null)) {
                            this.HelsepersonField = XTypedList<HelsepersonLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Helseperson", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.HelsepersonField, value);
                        }
                    }
                }
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Brukere", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<BrukereLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Helseperson", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(HelsepersonLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            
			/// <summary>
			/// Wraps one Helseperson entry, which declares seventeen children in order from Id
			/// through ForskrivningsrettAB. Three of them repeat (Ident, TeleCom and Spesialitet)
			/// and get cached list wrappers. The rest are single values that are read from the
			/// element on each access.
			/// </summary>
			public class HelsepersonLocalType : XTypedElement, IXMetaData {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private XTypedList<Ident> IdentField;

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private XTypedList<TeleCom> TeleComField;

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private XTypedList<CS> SpesialitetField;

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

                /// <summary>
                /// The seventeen children in their declared order. As a worked case, FamilyName,
                /// MiddleName, GivenName and DateOfBirth come in that order. On an entry that has
                /// only FamilyName and DateOfBirth, GivenName therefore belongs between those two.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Brukernavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Brukertype", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Aktiv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("FamilyName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("MiddleName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("GivenName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("DateOfBirth", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Nationality", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("TypeHealthcareProfessional", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("BrukICPC", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("HarForskrivningsrett", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("ForskrivningsrettAB", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

                static HelsepersonLocalType() {
                    BuildElementDictionary();
                }

                public static explicit operator HelsepersonLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<HelsepersonLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
				/// <summary>
				/// String children pass the XML Schema string datatype to both ParseValue and
				/// SetElement. The element text is taken as it is, with no numeric or date
				/// conversion. The same pattern is used for Brukernavn, Brukertype, the name parts
				/// and ForskrivningsrettAB.
				/// </summary>
				public string Id {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string Brukernavn {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Brukernavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Brukernavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string Brukertype {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Brukertype", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Brukertype", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A non-nullable boolean. Unlike BrukICPC and HarForskrivningsrett, it has no null
				/// check before ParseValue, so an entry without an Aktiv child gets whatever
				/// ParseValue yields for a null element. Text follows xs:boolean, where true and 1
				/// read as true and false and 0 read as false.
				/// </summary>
				public bool Aktiv {
					get {
						return XTypedServices.ParseValue<bool>(base.GetElement(XName.Get("Aktiv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
					set {
						base.SetElement(XName.Get("Aktiv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				public string FamilyName {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("FamilyName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("FamilyName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string MiddleName {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("MiddleName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("MiddleName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string GivenName {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("GivenName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("GivenName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A nullable date, parsed with the xs:date datatype instead of xs:dateTime. The
				/// element text therefore carries only a calendar date, and the DateTime it
				/// produces has no meaningful time of day.
				/// </summary>
				public System.Nullable<System.DateTime> DateOfBirth {
					get {
                        // The element is fetched once into a local, so the null test and the parse
                        // look at the same element and the name lookup runs once.
                        XElement value = base.GetElement(XName.Get("DateOfBirth", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        // An absent child becomes an empty Nullable and never reaches ParseValue,
                        // so callers can tell a missing date from a present one through HasValue.
                        if ((value == null)) {
                            return new Nullable<System.DateTime>();
                        }
                        // ParseValue returns a plain DateTime here, and it converts implicitly to
                        // DateTime? on return.
                        return XTypedServices.ParseValue<System.DateTime>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                    }
					set {
						// The nullable value goes to SetElement together with the date datatype. A
						// present value is therefore written in xs:date form, without a time part.
						base.SetElement(XName.Get("DateOfBirth", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
					}
				}

				/// <summary>
				/// A single child converted through the cast to CS. Nationality and
				/// TypeHealthcareProfessional share that type but use different element names, so
				/// each property reads and writes only its own child.
				/// </summary>
				public CS Nationality {
					get {
						return ((CS)(base.GetElement(XName.Get("Nationality", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("Nationality", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				/// <summary>
				/// Ident entries may repeat, so this is a cached list like the others. Its items
				/// convert to the Ident type registered for this name in BuildElementDictionary.
				/// This cache is separate from the Ident list on InstitusjonLocalType.
				/// </summary>
				public IList<Ident> Ident {
					get {
                        if ((this.IdentField == null)) {
						    this.IdentField = new XTypedList<Ident>(this, LinqToXsdTypeManager.Instance, XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.IdentField;
					}
					set {
                        if ((value == null)) {
                            this.IdentField = null;
                        }
                        else {
                            if ((this.IdentField == null)) {
                                this.IdentField = XTypedList<Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList(this.IdentField, value);
                            }
                        }
                    }
				}

				/// <summary>
				/// An optional single Address. It sits between the Ident and TeleCom lists in the
				/// declared order, which matters when it is set on an entry that already has both
				/// lists.
				/// </summary>
				public Address Address {
					get {
						return ((Address)(base.GetElement(XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				/// <summary>
				/// A repeating TeleCom list. As with the other lists, assigning a new sequence
				/// replaces the items in the existing wrapper if one has been built.
				/// </summary>
				public IList<TeleCom> TeleCom {
					get {
                        if ((this.TeleComField == null)) {
						    this.TeleComField = new XTypedList<TeleCom>(this, LinqToXsdTypeManager.Instance, XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.TeleComField;
					}
					set {
                        if ((value == null)) {
                            this.TeleComField = null;
                        }
                        else {
                            if ((this.TeleComField == null)) {
                                this.TeleComField = XTypedList<TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList(this.TeleComField, value);
                            }
                        }
                    }
				}

				public CS TypeHealthcareProfessional {
					get {
						return ((CS)(base.GetElement(XName.Get("TypeHealthcareProfessional", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("TypeHealthcareProfessional", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				/// <summary>
				/// Spesialitet repeats and holds CS items, the list form of the type that
				/// Nationality uses as a single value. The dictionary maps the name to CS itself
				/// because it records the item type, not a list type.
				/// </summary>
				public IList<CS> Spesialitet {
					get {
                        if ((this.SpesialitetField == null)) {
						    this.SpesialitetField = new XTypedList<CS>(this, LinqToXsdTypeManager.Instance, XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.SpesialitetField;
					}
					set {
                        if ((value == null)) {
                            this.SpesialitetField = null;
                        }
                        else {
                            if ((this.SpesialitetField == null)) {
                                this.SpesialitetField = XTypedList<CS>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList(this.SpesialitetField, value);
                            }
                        }
                    }
				}

				/// <summary>
				/// An optional boolean. A missing child gives an empty Nullable, so false and
				/// absent stay distinct. For example, a child with the text 0 reads as false, while
				/// no child at all reads as no value.
				/// </summary>
				public System.Nullable<bool> BrukICPC {
					get {
                        XElement value = base.GetElement(XName.Get("BrukICPC", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<bool>();
                        }
                        return XTypedServices.ParseValue<bool>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
					set {
						base.SetElement(XName.Get("BrukICPC", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				/// <summary>
				/// Follows the same check-then-parse shape as BrukICPC. Assigning a value writes it
				/// using the xs:boolean datatype.
				/// </summary>
				public System.Nullable<bool> HarForskrivningsrett {
					get {
                        XElement value = base.GetElement(XName.Get("HarForskrivningsrett", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<bool>();
                        }
                        return XTypedServices.ParseValue<bool>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
					set {
						base.SetElement(XName.Get("HarForskrivningsrett", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				/// <summary>
				/// Read as a plain string even though the two children before it are booleans, so
				/// its text passes through unchanged, with no boolean parsing.
				/// </summary>
				public string ForskrivningsrettAB {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ForskrivningsrettAB", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("ForskrivningsrettAB", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Helseperson", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin
                {
                    get {
                        return SchemaOrigin.LocalElement;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager
                {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement<HelsepersonLocalType>(this);
                }
                
                /// <summary>
                /// Registers the seventeen children. Simple values map to CLR types (string, bool,
                /// DateTime) and complex ones map to their wrapper types. DateOfBirth maps to
                /// DateTime even though its property parses with the date datatype, because one CLR
                /// type serves both xs:date and xs:dateTime.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Brukernavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Brukertype", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Aktiv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("FamilyName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("MiddleName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("GivenName", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("DateOfBirth", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("Nationality", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    localElementDictionary.Add(XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Ident));
                    localElementDictionary.Add(XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Address));
                    localElementDictionary.Add(XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TeleCom));
                    localElementDictionary.Add(XName.Get("TypeHealthcareProfessional", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    localElementDictionary.Add(XName.Get("Spesialitet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    localElementDictionary.Add(XName.Get("BrukICPC", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("HarForskrivningsrett", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("ForskrivningsrettAB", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }

                /// <summary>
                /// Returns the seventeen-entry sequence declared for this class.
                /// </summary>
                ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
            }
        }
        
		/// <summary>
		/// Wraps one Institusjon entry. It holds the strings Id and Navn, the repeating Ident and
		/// TeleCom lists and an optional single Address, in the order that contentModel declares.
		/// </summary>
		public class InstitusjonLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<Ident> IdentField;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<TeleCom> TeleComField;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            /// <summary>
            /// Five children in the order Id, Navn, Ident, Address, TeleCom, so the single Address
            /// sits between the two lists.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(
                            XName.Get("Navn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(
                            XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(
                            XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(
                            XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            static InstitusjonLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator InstitusjonLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<InstitusjonLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			/// <summary>
			/// Read as a string on each access. Setting it writes the Id child through SetElement
			/// under the same qualified name the getter reads.
			/// </summary>
			public string Id {
				get {
					return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set {
					base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

			public string Navn {
				get {
					return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set {
					base.SetElement(XName.Get("Navn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

			/// <summary>
			/// The same kind of Ident list as on Helseperson, but the cache field belongs to this
			/// class, so the two lists have no connection.
			/// </summary>
			public IList<Ident> Ident {
				get {
                    if ((this.IdentField == null)) {
					    this.IdentField = new XTypedList<Ident>(this, LinqToXsdTypeManager.Instance, XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.IdentField;
				}
				set {
                    if ((value == null)) {
                        this.IdentField = null;
                    }
                    else {
                        if ((this.IdentField == null)) {
                            this.IdentField = XTypedList<Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.IdentField, value);
                        }
                    }
                }
			}

			public Address Address {
				get {
					return ((Address)(base.GetElement(XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					base.SetElement(XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}

			public IList<TeleCom> TeleCom {
				get {
                    if ((this.TeleComField == null)) {
					    this.TeleComField = new XTypedList<TeleCom>(this, LinqToXsdTypeManager.Instance, XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.TeleComField;
				}
				set {
                    if ((value == null)) {
                        this.TeleComField = null;
                    }
                    else {
                        if ((this.TeleComField == null)) {
                            this.TeleComField = XTypedList<TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.TeleComField, value);
                        }
                    }
                }
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Institusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<InstitusjonLocalType>(this);
            }
            
            /// <summary>
            /// Five registrations, one per contentModel entry. Address is the only single complex
            /// child here, and the other two complex names repeat.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Navn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Ident", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Ident));
                localElementDictionary.Add(XName.Get("Address", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Address));
                localElementDictionary.Add(XName.Get("TeleCom", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TeleCom));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
        
		/// <summary>
		/// A container whose only child kind is Mal, held in a list. Each item in the list is a
		/// MalLocalType.
		/// </summary>
		public class ForskrivningsMalerLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<MalLocalType> MalField;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Mal", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            static ForskrivningsMalerLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator ForskrivningsMalerLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<ForskrivningsMalerLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			/// <summary>
			/// Cached live list of Mal children. A null assignment only clears the cache, and later
			/// assignments replace the items in the wrapper that already exists.
			/// </summary>
			public IList<MalLocalType> Mal {
				get {
                    if ((this.MalField == null)) {
					    this.MalField = new XTypedList<MalLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Mal", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.MalField;
				}
				set {
                    if ((value == null)) {
                        this.MalField = null;
                    }
                    else {
                        if ((this.MalField == null)) {
                            this.MalField = XTypedList<MalLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Mal", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.MalField, value);
                        }
                    }
                }
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("ForskrivningsMaler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<ForskrivningsMalerLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Mal", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MalLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            
			/// <summary>
			/// Wraps one Mal entry with seventeen single-valued children, so it keeps no list
			/// cache. Unlike most classes here, it declares no contentModel field, and its
			/// GetContentModel returns ContentModelEntity.Default. The runtime therefore gets no
			/// declared child order for this element.
			/// </summary>
			public class MalLocalType : XTypedElement, IXMetaData {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

                static MalLocalType() {
                    BuildElementDictionary();
                }

                public static explicit operator MalLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<MalLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
				public string Id {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string Navn {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Navn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string BrukerId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string InstitusjonsId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string ForskrivningsType {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ForskrivningsType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("ForskrivningsType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// An optional flag, where an absent child means no value instead of false. The
				/// next four flags, Vergeinnsynsreservasjon, TilEgenPraksis, RekvLegensNavn and
				/// LastResept, use the same check-then-parse shape.
				/// </summary>
				public System.Nullable<bool> SoktIndividRefusjon {
					get {
                        XElement value = base.GetElement(XName.Get("SoktIndividRefusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<bool>();
                        }
                        return XTypedServices.ParseValue<bool>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
					set {
						base.SetElement(XName.Get("SoktIndividRefusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				public System.Nullable<bool> Vergeinnsynsreservasjon {
					get {
                        XElement value = base.GetElement(XName.Get("Vergeinnsynsreservasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<bool>();
                        }
                        return XTypedServices.ParseValue<bool>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
					set {
						base.SetElement(XName.Get("Vergeinnsynsreservasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				public System.Nullable<bool> TilEgenPraksis {
					get {
                        XElement value = base.GetElement(XName.Get("TilEgenPraksis", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<bool>();
                        }
                        return XTypedServices.ParseValue<bool>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
					set {
						base.SetElement(XName.Get("TilEgenPraksis", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				public System.Nullable<bool> RekvLegensNavn {
					get {
                        XElement value = base.GetElement(XName.Get("RekvLegensNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<bool>();
                        }
                        return XTypedServices.ParseValue<bool>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
					set {
						base.SetElement(XName.Get("RekvLegensNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				/// <summary>
				/// A string child read as it is. Nothing here checks its format or content.
				/// </summary>
				public string RefNr {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("RefNr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("RefNr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A non-nullable DateTime parsed with xs:dateTime, so both the date and the time
				/// of day are kept. Unlike the flags above, it has no null check before ParseValue.
				/// </summary>
				public System.DateTime OppdatertFest {
					get {
						return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("OppdatertFest", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
					set {
						base.SetElement(XName.Get("OppdatertFest", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
				}

				public System.Nullable<bool> LastResept {
					get {
                        XElement value = base.GetElement(XName.Get("LastResept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<bool>();
                        }
                        return XTypedServices.ParseValue<bool>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
					set {
						base.SetElement(XName.Get("LastResept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
					}
				}

				/// <summary>
				/// A complex single child converted through the explicit cast to Indikasjon.
				/// ReseptDokLegemiddel and ReseptDokHandelsvare below follow the same pattern, each
				/// with its own type.
				/// </summary>
				public Indikasjon Indikasjon {
					get {
						return ((Indikasjon)(base.GetElement(XName.Get("Indikasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("Indikasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				public ReseptDokLegemiddel ReseptDokLegemiddel {
					get {
						return ((ReseptDokLegemiddel)(base.GetElement(XName.Get("ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				public ReseptDokHandelsvare ReseptDokHandelsvare {
					get {
						return ((ReseptDokHandelsvare)(base.GetElement(XName.Get("ReseptDokHandelsvare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("ReseptDokHandelsvare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				/// <summary>
				/// Both this and the next property are free-text strings, passed through with the
				/// string datatype unchanged.
				/// </summary>
				public string ForholdsregelVedInntak {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ForholdsregelVedInntak", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("ForholdsregelVedInntak", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string BegrunnelseReservasjonGeneriskBytte {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BegrunnelseReservasjonGeneriskBytte", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("BegrunnelseReservasjonGeneriskBytte", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Mal", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin
                {
                    get {
                        return SchemaOrigin.LocalElement;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager
                {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement<MalLocalType>(this);
                }
                
                /// <summary>
                /// Seventeen entries. Each bool entry belongs to a Nullable&lt;bool&gt; property,
                /// because the dictionary records the underlying type bool and not the nullable
                /// wrapper.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Navn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("ForskrivningsType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("SoktIndividRefusjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("Vergeinnsynsreservasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("TilEgenPraksis", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("RekvLegensNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("RefNr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("OppdatertFest", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("LastResept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("Indikasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Indikasjon));
                    localElementDictionary.Add(XName.Get("ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ReseptDokLegemiddel));
                    localElementDictionary.Add(XName.Get("ReseptDokHandelsvare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ReseptDokHandelsvare));
                    localElementDictionary.Add(XName.Get("ForholdsregelVedInntak", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("BegrunnelseReservasjonGeneriskBytte", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }

                /// <summary>
                /// Returns the shared default entity in place of a sequence, because this class
                /// declares no contentModel field of its own.
                /// </summary>
                ContentModelEntity IXMetaData.GetContentModel() {
                    return ContentModelEntity.Default;
                }
            }
        }
        
		/// <summary>
		/// A container whose only child kind is Rapport. It follows the same structure as the other
		/// single-list containers.
		/// </summary>
		public class RapporterLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<RapportLocalType> RapportField;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Rapport", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            static RapporterLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator RapporterLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<RapporterLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			/// <summary>
			/// Cached live list of Rapport children, each converted to RapportLocalType.
			/// </summary>
			public IList<RapportLocalType> Rapport {
				get {
                    if ((this.RapportField == null)) {
					    this.RapportField = new XTypedList<RapportLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Rapport", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.RapportField;
				}
				set {
                    if ((value == null)) {
                        this.RapportField = null;
                    }
                    else {
                        if ((this.RapportField == null)) {
                            this.RapportField = XTypedList<RapportLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Rapport", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.RapportField, value);
                        }
                    }
                }
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Rapporter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<RapporterLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Rapport", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(RapportLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            
			/// <summary>
			/// Wraps one Rapport entry with seven single children: six strings and one DateTime.
			/// They come in the declared order Id, Titel, BrukerId, PasientId, InstitusjonsId,
			/// Tidspunkt, RapportFil.
			/// </summary>
			public class RapportLocalType : XTypedElement, IXMetaData {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Titel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("RapportFil", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

                static RapportLocalType() {
                    BuildElementDictionary();
                }

                public static explicit operator RapportLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<RapportLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
				public string Id {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// The element name is Titel, and name matching is exact. A child spelled any other
				/// way would not be found by this property.
				/// </summary>
				public string Titel {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Titel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Titel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string BrukerId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string PasientId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string InstitusjonsId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A full xs:dateTime value, parsed again each time the property is read. There is
				/// no null check before the parse.
				/// </summary>
				public System.DateTime Tidspunkt {
					get {
						return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
					set {
						base.SetElement(XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
				}

				/// <summary>
				/// Held as a string with the string datatype. Any encoding or structure within the
				/// text is not interpreted here.
				/// </summary>
				public string RapportFil {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("RapportFil", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("RapportFil", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Rapport", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin
                {
                    get {
                        return SchemaOrigin.LocalElement;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager
                {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement<RapportLocalType>(this);
                }
                
                /// <summary>
                /// Seven entries, matching the contentModel sequence one to one.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Titel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("RapportFil", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }

                ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
            }
        }
        
		/// <summary>
		/// A container whose only child kind is Protokoll, exposed through a cached list.
		/// </summary>
		public class ProtokollerLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<ProtokollLocalType> ProtokollField;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Protokoll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            static ProtokollerLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator ProtokollerLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<ProtokollerLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			/// <summary>
			/// Cached live list of Protokoll children. A null assignment only clears the cache.
			/// </summary>
			public IList<ProtokollLocalType> Protokoll {
				get {
                    if ((this.ProtokollField == null)) {
					    this.ProtokollField = new XTypedList<ProtokollLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Protokoll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.ProtokollField;
				}
				set {
                    if ((value == null)) {
                        this.ProtokollField = null;
                    }
                    else {
                        if ((this.ProtokollField == null)) {
                            this.ProtokollField = XTypedList<ProtokollLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Protokoll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.ProtokollField, value);
                        }
                    }
                }
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Protokoller", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<ProtokollerLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Protokoll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ProtokollLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            
			/// <summary>
			/// Wraps one Protokoll entry with fourteen children: mostly single values, plus the
			/// repeating Maler list. Like MalLocalType, it declares no contentModel field, and its
			/// GetContentModel returns ContentModelEntity.Default.
			/// </summary>
			public class ProtokollLocalType : XTypedElement, IXMetaData {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private XTypedList<MalerLocalType> MalerField;

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

                static ProtokollLocalType() {
                    BuildElementDictionary();
                }

                public static explicit operator ProtokollLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<ProtokollLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
				public string Id {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// This class uses the element names Name and Description where sibling classes use
				/// Navn. Each property matches only its own spelling.
				/// </summary>
				public string Name {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Name", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Name", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string Description {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Description", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Description", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A non-nullable DateTime parsed with xs:dateTime. There is no null check before
				/// ParseValue.
				/// </summary>
				public System.DateTime Created {
					get {
						return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Created", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
					set {
						base.SetElement(XName.Get("Created", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
				}

				public string BrukerId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string InstitusjonsId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A CV-typed single child, cast from the element. Behandlingsfase, Oppmerksomhet
				/// and Enhet use the same type under their own names, while DoseresEtter uses CS.
				/// </summary>
				public CV Diagnosekode {
					get {
						return ((CV)(base.GetElement(XName.Get("Diagnosekode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("Diagnosekode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				public CV Behandlingsfase {
					get {
						return ((CV)(base.GetElement(XName.Get("Behandlingsfase", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("Behandlingsfase", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				public CV Oppmerksomhet {
					get {
						return ((CV)(base.GetElement(XName.Get("Oppmerksomhet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("Oppmerksomhet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				public CS DoseresEtter {
					get {
						return ((CS)(base.GetElement(XName.Get("DoseresEtter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("DoseresEtter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				/// <summary>
				/// An optional decimal parsed with xs:decimal, so text such as 2.5 reads as exactly
				/// 2.5m, with no binary floating-point rounding. An absent child yields an empty
				/// Nullable.
				/// </summary>
				public System.Nullable<decimal> OvreGrense {
					get {
                        XElement value = base.GetElement(XName.Get("OvreGrense", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<decimal>();
                        }
                        return XTypedServices.ParseValue<decimal>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                    }
					set {
						base.SetElement(XName.Get("OvreGrense", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
					}
				}

				/// <summary>
				/// Has the same shape as OvreGrense. Nothing here compares the two values, so any
				/// ordering between them is left to the caller.
				/// </summary>
				public System.Nullable<decimal> NedreGrense {
					get {
                        XElement value = base.GetElement(XName.Get("NedreGrense", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((value == null)) {
                            return new Nullable<decimal>();
                        }
                        return XTypedServices.ParseValue<decimal>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                    }
					set {
						base.SetElement(XName.Get("NedreGrense", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
					}
				}

				public CV Enhet {
					get {
						return ((CV)(base.GetElement(XName.Get("Enhet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("Enhet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				/// <summary>
				/// Repeating Maler children, each a MalerLocalType holding a single MalId. Each
				/// Protokoll instance builds its own cached wrapper.
				/// </summary>
				public IList<MalerLocalType> Maler {
					get {
                        if ((this.MalerField == null)) {
						    this.MalerField = new XTypedList<MalerLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Maler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.MalerField;
					}
					set {
                        if ((value == null)) {
                            this.MalerField = null;
                        }
                        else {
                            if ((this.MalerField == null)) {
                                this.MalerField = XTypedList<MalerLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Maler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList(this.MalerField, value);
                            }
                        }
                    }
				}

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Protokoll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin
                {
                    get {
                        return SchemaOrigin.LocalElement;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager
                {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement<ProtokollLocalType>(this);
                }
                
                /// <summary>
                /// Fourteen entries. OvreGrense and NedreGrense map to decimal, the type underlying
                /// their nullable properties.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Name", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Description", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Created", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Diagnosekode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                    localElementDictionary.Add(XName.Get("Behandlingsfase", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                    localElementDictionary.Add(XName.Get("Oppmerksomhet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                    localElementDictionary.Add(XName.Get("DoseresEtter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    localElementDictionary.Add(XName.Get("OvreGrense", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
                    localElementDictionary.Add(XName.Get("NedreGrense", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
                    localElementDictionary.Add(XName.Get("Enhet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                    localElementDictionary.Add(XName.Get("Maler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MalerLocalType));
                }

                /// <summary>
                /// Returns the default entity, in keeping with the lack of a contentModel field in
                /// this class.
                /// </summary>
                ContentModelEntity IXMetaData.GetContentModel() {
                    return ContentModelEntity.Default;
                }
                
				/// <summary>
				/// Wraps one Maler child whose only content is the MalId string. Its schema name is
				/// Maler, the same name that the parent's Maler list filters on.
				/// </summary>
				public class MalerLocalType : XTypedElement, IXMetaData {
                    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

                    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                        new ContentModelEntity[] {
                                new NamedContentModelEntity(
                                    XName.Get("MalId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

                    static MalerLocalType() {
                        BuildElementDictionary();
                    }

                    public static explicit operator MalerLocalType(XElement xe) {
                        return XTypedServices.ToXTypedElement<MalerLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }
                    
					/// <summary>
					/// A string value read and written with the string datatype. Nothing here
					/// checks that it matches the Id of any Mal entry.
					/// </summary>
					public string MalId {
						get {
							return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("MalId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
						}
						set {
							base.SetElement(XName.Get("MalId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
						}
					}

                    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                        get {
                            return localElementDictionary;
                        }
                    }

                    /// <summary>
                    /// Reports Maler, the name under which these items appear inside
                    /// ProtokollLocalType.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                    XName IXMetaData.SchemaName {
                        get {
                            return XName.Get("Maler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }

                    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                    SchemaOrigin IXMetaData.TypeOrigin
                    {
                        get {
                            return SchemaOrigin.LocalElement;
                        }
                    }

                    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                    ILinqToXsdTypeManager IXMetaData.TypeManager
                    {
                        get {
                            return LinqToXsdTypeManager.Instance;
                        }
                    }
                    
                    public override XTypedElement Clone() {
                        return XTypedServices.CloneXTypedElement<MalerLocalType>(this);
                    }
                    
                    /// <summary>
                    /// One entry, matching the one-entry sequence declared above.
                    /// </summary>
                    private static void BuildElementDictionary() {
                        localElementDictionary.Add(XName.Get("MalId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    }

                    ContentModelEntity IXMetaData.GetContentModel() {
                        return contentModel;
                    }
                }
            }
        }
        
		/// <summary>
		/// Wraps one LokaltLegemiddel entry: an Id string followed by a single LokalVare child, in
		/// that declared order.
		/// </summary>
		public class LokaltLegemiddelLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(
                            XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            static LokaltLegemiddelLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator LokaltLegemiddelLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<LokaltLegemiddelLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			public string Id {
				get {
					return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set {
					base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

			/// <summary>
			/// Cast to the LokalVare wrapper. The same type also appears as the content of
			/// LokaltKosttilskudd entries.
			/// </summary>
			public LokalVare LokalVare {
				get {
					return ((LokalVare)(base.GetElement(XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					base.SetElement(XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("LokaltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<LokaltLegemiddelLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokalVare));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
        
		/// <summary>
		/// Wraps one LokaltMagistreltLegemiddel entry with six single children. It declares no
		/// contentModel field, and its GetContentModel returns the default entity.
		/// </summary>
		public class LokaltMagistreltLegemiddelLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            static LokaltMagistreltLegemiddelLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator LokaltMagistreltLegemiddelLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<LokaltMagistreltLegemiddelLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			public string Id {
				get {
					return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set {
					base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

			/// <summary>
			/// A non-nullable DateTime parsed with xs:dateTime, with no null check before
			/// ParseValue.
			/// </summary>
			public System.DateTime DatoOpprettet {
				get {
					return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("DatoOpprettet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
				}
				set {
					base.SetElement(XName.Get("DatoOpprettet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
				}
			}

			/// <summary>
			/// A single complex child cast to Legemiddelblanding. Its inner content is described by
			/// that type.
			/// </summary>
			public Legemiddelblanding Legemiddelblanding {
				get {
					return ((Legemiddelblanding)(base.GetElement(XName.Get("Legemiddelblanding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					base.SetElement(XName.Get("Legemiddelblanding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}

			/// <summary>
			/// A non-nullable boolean with no null check, read with xs:boolean, so 1 and true both
			/// read as true.
			/// </summary>
			public bool Aktiv {
				get {
					return XTypedServices.ParseValue<bool>(base.GetElement(XName.Get("Aktiv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
				}
				set {
					base.SetElement(XName.Get("Aktiv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
				}
			}

			public string BrukerId {
				get {
					return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set {
					base.SetElement(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

			public string InstitusjonsId {
				get {
					return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set {
					base.SetElement(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("LokaltMagistreltLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<LokaltMagistreltLegemiddelLocalType>(this);
            }
            
            /// <summary>
            /// Six entries, one for each property of this class.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("DatoOpprettet", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                localElementDictionary.Add(XName.Get("Legemiddelblanding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Legemiddelblanding));
                localElementDictionary.Add(XName.Get("Aktiv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                localElementDictionary.Add(XName.Get("BrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("InstitusjonsId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            }

            /// <summary>
            /// Returns the default entity, because this class declares no sequence.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return ContentModelEntity.Default;
            }
        }
        
		/// <summary>
		/// Wraps one LokaltKosttilskudd entry with the same two children as LokaltLegemiddel: an Id
		/// followed by a LokalVare.
		/// </summary>
		public class LokaltKosttilskuddLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(
                            XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            static LokaltKosttilskuddLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator LokaltKosttilskuddLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<LokaltKosttilskuddLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			public string Id {
				get {
					return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set {
					base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

			/// <summary>
			/// Cast to the LokalVare wrapper, the same type used under LokaltLegemiddel.
			/// </summary>
			public LokalVare LokalVare {
				get {
					return ((LokalVare)(base.GetElement(XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					base.SetElement(XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("LokaltKosttilskudd", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<LokaltKosttilskuddLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("LokalVare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokalVare));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
        
		/// <summary>
		/// A container whose only child kind is Melding, exposed through a cached list.
		/// </summary>
		public class InboksLocalType : XTypedElement, IXMetaData {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<MeldingLocalType> MeldingField;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

            static InboksLocalType() {
                BuildElementDictionary();
            }

            public static explicit operator InboksLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<InboksLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
			/// <summary>
			/// A list of Melding children, each a MeldingLocalType. The item type also has a string
			/// child named Melding. That name lives in the item's own dictionary and does not clash
			/// with this one.
			/// </summary>
			public IList<MeldingLocalType> Melding {
				get {
                    if ((this.MeldingField == null)) {
					    this.MeldingField = new XTypedList<MeldingLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.MeldingField;
				}
				set {
                    if ((value == null)) {
                        this.MeldingField = null;
                    }
                    else {
                        if ((this.MeldingField == null)) {
                            this.MeldingField = XTypedList<MeldingLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.MeldingField, value);
                        }
                    }
                }
			}

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Inboks", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<InboksLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MeldingLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            
			/// <summary>
			/// Wraps one Melding entry with nine single children in order: seven strings, the
			/// CS-typed MeldingsType and the Tidspunkt DateTime.
			/// </summary>
			public class MeldingLocalType : XTypedElement, IXMetaData {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static ContentModelEntity contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("LegeBrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Sender", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("MeldingsType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("PrescriptionId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("DokumentId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(
                                XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

                static MeldingLocalType() {
                    BuildElementDictionary();
                }

                public static explicit operator MeldingLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<MeldingLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
				public string Id {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string LegeBrukerId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("LegeBrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("LegeBrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string Sender {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Sender", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Sender", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A single child converted through the cast to CS. It is the only complex child in
				/// this class.
				/// </summary>
				public CS MeldingsType {
					get {
						return ((CS)(base.GetElement(XName.Get("MeldingsType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
					}
					set {
						base.SetElement(XName.Get("MeldingsType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
					}
				}

				/// <summary>
				/// A non-nullable DateTime parsed with xs:dateTime, with no null check before
				/// ParseValue.
				/// </summary>
				public System.DateTime Tidspunkt {
					get {
						return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
					set {
						base.SetElement(XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
					}
				}

				public string PasientId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string PrescriptionId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("PrescriptionId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("PrescriptionId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				public string DokumentId {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("DokumentId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("DokumentId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

				/// <summary>
				/// A string child that has the same name as this element. GetElement searches only
				/// the children of this element, so it finds the inner Melding and never the
				/// element itself.
				/// </summary>
				public string Melding {
					get {
						return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set {
						base.SetElement(XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }

                /// <summary>
                /// Reports Melding, the name this element has inside Inboks. The inner string child
                /// with the same name is a separate element one level down.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin
                {
                    get {
                        return SchemaOrigin.LocalElement;
                    }
                }

                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager
                {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement<MeldingLocalType>(this);
                }
                
                /// <summary>
                /// Nine entries, matching the contentModel sequence one to one. MeldingsType is the
                /// only entry mapped to a wrapper type and not to a CLR simple type.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("LegeBrukerId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Sender", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("MeldingsType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    localElementDictionary.Add(XName.Get("Tidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("PasientId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("PrescriptionId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("DokumentId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Melding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }

                /// <summary>
                /// Returns the nine-entry sequence declared for this class.
                /// </summary>
                ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
            }
        }
    }
}
