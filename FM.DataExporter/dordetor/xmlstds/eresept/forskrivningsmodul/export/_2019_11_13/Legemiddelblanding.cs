/*
 * Maps one XML element for a medicine mixture, together with its three kinds of component
 * children, onto typed C# objects through the LINQ to XSD library. Each instance wraps an
 * underlying XElement. Every property reads or writes a child element by its name in one shared
 * namespace, so no state is kept apart from that tree except the cached list wrappers. Static
 * tables built once per class hold each child's name and CLR type, and the outer class also holds
 * the order its children appear in. The outer class alone can load, parse and save whole
 * documents; the nested component types are only reached through its lists.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
	/// <summary>
	/// Typed wrapper for the mixture element: scalar children (Id, Type, Navn, TilbOppl, Mengde,
	/// Legemiddelform) come first, then three repeatable component lists, and IXMetaData hands the
	/// library this class's name table, content order and type manager.
	/// </summary>
	public class Legemiddelblanding : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		
		/// <summary>
		/// Cached live view over the BestanddelLegemiddel children; created on first get and reset
		/// by the list setter, so it is null until the property is touched.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::Xml.Schema.Linq.XTypedList<BestanddelLegemiddelLocalType> BestanddelLegemiddelField;
		
		/// <summary>
		/// Cached live view over the BestanddelAnnet children; it follows the same lazy creation
		/// and reset rules as the other two list fields.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::Xml.Schema.Linq.XTypedList<BestanddelAnnetLocalType> BestanddelAnnetField;
		
		/// <summary>
		/// Cached live view over the BestanddelVirkestoff children, built lazily by its property
		/// getter.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::Xml.Schema.Linq.XTypedList<BestanddelVirkestoffLocalType> BestanddelVirkestoffField;
		
		/// <summary>
		/// Shared by every instance: maps each child element name to the CLR type that child is
		/// wrapped as, for example Type to CV and Mengde to PQ; filled once by the static
		/// constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		
		/// <summary>
		/// Shared sequence of child names in schema order. The library consults it through
		/// GetContentModel when it places a new child, so a setter call adds that child in its
		/// proper position and not just at the end.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		
		/// <summary>
		/// Lets callers write (Legemiddelblanding)someXElement; the library wraps the given element
		/// as this type using the project's type manager instead of building a new tree.
		/// </summary>
		public static explicit operator Legemiddelblanding(global::System.Xml.Linq.XElement xe) {
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Legemiddelblanding>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once before first use of the class. The dictionary must be created before
		/// BuildElementDictionary fills it, or the first Add would throw a NullReferenceException
		/// and the type would fail to initialise.
		/// </summary>
		static Legemiddelblanding() {
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
			// The order of these nine names must match the order the schema gives to the children;
			// changing it would change where new children are inserted when properties are set.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity( global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
		}
		
		/// <summary>
		/// Creates an empty mixture element; the base class supplies the underlying XElement, and
		/// children appear only as properties are assigned.
		/// </summary>
		public Legemiddelblanding() {
		}
		
		/// <summary>
		/// Plain text child read and written as xs:string; the other string properties (Navn,
		/// TilbOppl) work in the same way under their own child names.
		/// </summary>
		public string Id {
			get {
				// GetElement finds the Id child, and ParseValue turns its text into a string using
				// the built-in xs:string datatype.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				// SetElement writes the value as the Id child, converting it with the same
				// xs:string datatype the getter parses with, so a round trip gives back the same
				// text.
				SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value,
                    global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Complex child returned as the CV wrapper; the cast works because the name table maps
		/// Type to CV, so the library wraps that child as CV.
		/// </summary>
		public CV Type {
			get {
				// The cast is a reference cast on the wrapped child; if the table entry for Type
				// named another class, this cast would throw.
				return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				SetElement(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Name of the mixture, stored as a plain xs:string child.
		/// </summary>
		public string Navn {
			get {
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value,
                    global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Extra text child, held as an xs:string and accessed just like Id and Navn.
		/// </summary>
		public string TilbOppl {
			get {
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value,
                    global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Amount child wrapped as PQ, matching the PQ entry in the name table.
		/// </summary>
		public PQ Mengde {
			get {
				return ((PQ)(GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Form child wrapped as CV, like Type but under its own element name.
		/// </summary>
		public CV Legemiddelform {
			get {
				return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				SetElement(global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Live list over all BestanddelLegemiddel children: adding to or removing from the
		/// returned list changes the XML tree, and an element with no such children gives an empty
		/// list, not null.
		/// </summary>
		public global::System.Collections.Generic.IList<BestanddelLegemiddelLocalType> BestanddelLegemiddel {
			get {
				// Lazy creation: the wrapper is bound to this element and the child name, so
				// repeated gets return the same list object.
				if ((BestanddelLegemiddelField == null)) {
					BestanddelLegemiddelField = new global::Xml.Schema.Linq.XTypedList<BestanddelLegemiddelLocalType>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				}
				return BestanddelLegemiddelField;
			}
			// Three cases. Null drops only the cached wrapper, so the next get builds a fresh view
			// over whatever matching children the tree still holds. With no wrapper yet,
			// Initialize builds one and loads the given items. Otherwise SetList replaces the
			// contents of the existing wrapper.
			set {
				if ((value == null)) {
					BestanddelLegemiddelField = null;
				}
				else if ((BestanddelLegemiddelField == null)) {
					// Example: assigning a two-item list before any get finds the field null, so
					// Initialize creates the wrapper bound to this element and both items become
					// BestanddelLegemiddel children.
					BestanddelLegemiddelField = global::Xml.Schema.Linq.XTypedList<BestanddelLegemiddelLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				}				else {
					// Reuses the existing wrapper so that any reference a caller already holds to
					// the list stays in step with the new contents.
					global::Xml.Schema.Linq.XTypedServices.SetList<BestanddelLegemiddelLocalType>(BestanddelLegemiddelField, value);
				}
			}
		}
		
		/// <summary>
		/// Live list over the BestanddelAnnet children, with the same lazy get and three-way set as
		/// BestanddelLegemiddel.
		/// </summary>
		public global::System.Collections.Generic.IList<BestanddelAnnetLocalType> BestanddelAnnet {
			get {
				if ((BestanddelAnnetField == null)) {
					BestanddelAnnetField = new global::Xml.Schema.Linq.XTypedList<BestanddelAnnetLocalType>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				}
				return BestanddelAnnetField;
			}
			set {
				if ((value == null)) {
					BestanddelAnnetField = null;
				}
				else if ((BestanddelAnnetField == null)) {
					BestanddelAnnetField = global::Xml.Schema.Linq.XTypedList<BestanddelAnnetLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				}				else {
					global::Xml.Schema.Linq.XTypedServices.SetList<BestanddelAnnetLocalType>(BestanddelAnnetField, value);
				}
			}
		}
		
		/// <summary>
		/// Live list over the BestanddelVirkestoff children; the getter and setter follow the same
		/// pattern as the two lists above, just with this element name and item type.
		/// </summary>
		public global::System.Collections.Generic.IList<BestanddelVirkestoffLocalType> BestanddelVirkestoff {
			get {
				if ((BestanddelVirkestoffField == null)) {
					BestanddelVirkestoffField = new global::Xml.Schema.Linq.XTypedList<BestanddelVirkestoffLocalType>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				}
				return BestanddelVirkestoffField;
			}
			set {
				if ((value == null)) {
					BestanddelVirkestoffField = null;
				}
				else if ((BestanddelVirkestoffField == null)) {
					BestanddelVirkestoffField = global::Xml.Schema.Linq.XTypedList<BestanddelVirkestoffLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				}				else {
					global::Xml.Schema.Linq.XTypedServices.SetList<BestanddelVirkestoffLocalType>(BestanddelVirkestoffField, value);
				}
			}
		}

        /// <summary>
        /// Explicit IXMetaData member, hidden from normal callers; it exposes the shared name table
        /// so the library can choose the wrapper type for each child.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}

        /// <summary>
        /// The qualified name of the element this class stands for; it must match the element name
        /// in loaded XML for the typed mapping to apply.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
			}
		}

        /// <summary>
        /// Element marks this as a global element type that can stand as a document root, unlike
        /// the nested types, which report Fragment.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}

        /// <summary>
        /// Every member in this document resolves types through the same LinqToXsdTypeManager
        /// singleton, so wrappers created here and in the nested types come from one registry.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Writes the underlying XElement (Untyped) to the given file path; the typed layer adds
		/// nothing to the output.
		/// </summary>
		public void Save(string xmlFile) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		/// <summary>
		/// Same as the file overload but writes to a caller-owned TextWriter, which this method
		/// does not close.
		/// </summary>
		public void Save(global::System.IO.TextWriter tw) {
			global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		/// <summary>
		/// Writes through a caller-supplied XmlWriter, so the caller's writer settings such as
		/// indentation control the output.
		/// </summary>
		public void Save(global::System.Xml.XmlWriter xmlWriter) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		/// <summary>
		/// Reads a whole document from a file path and returns its root wrapped as this type.
		/// </summary>
		public static Legemiddelblanding Load(string xmlFile) {
			return global::Xml.Schema.Linq.XTypedServices.Load<Legemiddelblanding>(xmlFile);
		}
		
		/// <summary>
		/// Reads the document from an open TextReader; ownership of the reader stays with the
		/// caller.
		/// </summary>
		public static Legemiddelblanding Load(global::System.IO.TextReader xmlFile) {
			return global::Xml.Schema.Linq.XTypedServices.Load<Legemiddelblanding>(xmlFile);
		}
		
		/// <summary>
		/// Parses XML held in a string and wraps the root as this type; malformed text fails inside
		/// the library's parse.
		/// </summary>
		public static Legemiddelblanding Parse(string xml) {
			return global::Xml.Schema.Linq.XTypedServices.Parse<Legemiddelblanding>(xml);
		}
		
		/// <summary>
		/// Clones through the library with this class as the type argument, so the copy comes back
		/// as Legemiddelblanding rather than a bare base-type instance.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Legemiddelblanding>(this);
		}
		
		/// <summary>
		/// Called only from the static constructor after the dictionary exists. Dictionary.Add
		/// throws on a duplicate key, so listing any name twice would make the class fail to
		/// initialise.
		/// </summary>
		private static void BuildElementDictionary() {
			// Each entry pairs a child name in the shared namespace with its CLR type; string
			// entries mark simple-text children that the properties read with ParseValue rather
			// than casting.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
			// The three component lists map to the nested types below, so each child read through
			// the lists is wrapped as the matching local type.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BestanddelLegemiddelLocalType));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BestanddelAnnetLocalType));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BestanddelVirkestoffLocalType));
		}

        /// <summary>
        /// Hands the library the static sequence built in the static constructor; every instance
        /// shares this one object.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return contentModel;
		}
		
		/// <summary>
		/// Component that refers to a medicine. It inherits from typeBestanddel and adds six
		/// children of its own, and it is reached as an item of the outer BestanddelLegemiddel
		/// list.
		/// </summary>
		public class BestanddelLegemiddelLocalType : typeBestanddel, global::Xml.Schema.Linq.IXMetaData {

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
			
			/// <summary>
			/// Allows casting a bare XElement to this component type, wrapped through the shared
			/// type manager.
			/// </summary>
			public static explicit operator BestanddelLegemiddelLocalType(global::System.Xml.Linq.XElement xe) {
				return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BestanddelLegemiddelLocalType>(xe, LinqToXsdTypeManager.Instance);
			}
			
			/// <summary>
			/// Builds this type's own name table once, in the same order as the outer class: create
			/// the dictionary first, then fill it.
			/// </summary>
			static BestanddelLegemiddelLocalType() {
				localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
				BuildElementDictionary();
			}
			
			public BestanddelLegemiddelLocalType() {
			}
			
			/// <summary>
			/// Text child read and written as xs:string, in the same way as the outer Id.
			/// </summary>
			public string FreeTextMedicationId {
				get {
					return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("FreeTextMedicationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("FreeTextMedicationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value,
                        global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
				}
			}
			
			/// <summary>
			/// Child wrapped as LegemiddelMerkevare; this type and the next ones rely on the name
			/// table entries added in BuildElementDictionary for their casts.
			/// </summary>
			public LegemiddelMerkevare LegemiddelMerkevare {
				get {
					return ((LegemiddelMerkevare)(GetElement(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			public Legemiddelpakning Legemiddelpakning {
				get {
					return ((Legemiddelpakning)(GetElement(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			public LegemiddelVirkestoff LegemiddelVirkestoff {
				get {
					return ((LegemiddelVirkestoff)(GetElement(global::System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			public Utblanding Utblanding {
				get {
					return ((Utblanding)(GetElement(global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			/// <summary>
			/// Amount child shared in form with the other two component types, each of which maps
			/// MengdeBestanddel to the same class.
			/// </summary>
			public MengdeBestanddel MengdeBestanddel {
				get {
					return ((MengdeBestanddel)(GetElement(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}

            /// <summary>
            /// Exposes this nested type's own name table, separate from the outer class's table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
				get {
					return localElementDictionary;
				}
			}

            /// <summary>
            /// Reports the local element name BestanddelLegemiddel, the same name the outer list
            /// uses to find these children.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
				get {
					return global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
				}
			}

            /// <summary>
            /// Fragment marks a local element type that exists only inside its parent, which is why
            /// this nested type has no Load, Parse or Save of its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
				get {
					return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
				}
			}

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
				get {
					return LinqToXsdTypeManager.Instance;
				}
			}

            public override global::Xml.Schema.Linq.XTypedElement Clone() {
				return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BestanddelLegemiddelLocalType>(this);
			}

            /// <summary>
            /// Registers the six children declared in this class; any entries the base type needs
            /// are not added here.
            /// </summary>
            private static void BuildElementDictionary() {
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("FreeTextMedicationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelMerkevare));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Legemiddelpakning));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelVirkestoff));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Utblanding));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MengdeBestanddel));
			}

            /// <summary>
            /// Returns the library's default entity instead of a sequence, so unlike the outer
            /// class this type supplies no child ordering here.
            /// </summary>
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
				return global::Xml.Schema.Linq.ContentModelEntity.Default;
			}
		}
		
		/// <summary>
		/// Component described by free text with a strength. Like BestanddelLegemiddel it derives
		/// from typeBestanddel and is reached as an item of the outer BestanddelAnnet list.
		/// </summary>
		public class BestanddelAnnetLocalType : typeBestanddel, global::Xml.Schema.Linq.IXMetaData {

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
			
			public static explicit operator BestanddelAnnetLocalType(global::System.Xml.Linq.XElement xe) {
				return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BestanddelAnnetLocalType>(xe, LinqToXsdTypeManager.Instance);
			}
			
			/// <summary>
			/// Creates and fills this type's four-entry name table once, dictionary first.
			/// </summary>
			static BestanddelAnnetLocalType() {
				localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
				BuildElementDictionary();
			}
			
			public BestanddelAnnetLocalType() {
			}
			
			/// <summary>
			/// Text child holding name, form and strength as one xs:string value.
			/// </summary>
			public string NavnFormStyrke {
				get {
					return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value,
                        global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
				}
			}
			
			public Utblanding Utblanding {
				get {
					return ((Utblanding)(GetElement(global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			public MengdeBestanddel MengdeBestanddel {
				get {
					return ((MengdeBestanddel)(GetElement(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			/// <summary>
			/// Strength child wrapped as Styrke, a class also used by
			/// BestanddelVirkestoffLocalType.
			/// </summary>
			public Styrke Styrke {
				get {
					return ((Styrke)(GetElement(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
				get {
					return localElementDictionary;
				}
			}

            /// <summary>
            /// Must equal the name the outer BestanddelAnnet list searches for, or list items would
            /// not map to this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
				get {
					return global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
				}
			}

            /// <summary>
            /// Fragment, as for the other nested types: it is valid only inside a mixture element.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
				get {
					return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
				}
			}

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
				get {
					return LinqToXsdTypeManager.Instance;
				}
			}

            public override global::Xml.Schema.Linq.XTypedElement Clone() {
				return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BestanddelAnnetLocalType>(this);
			}

            /// <summary>
            /// Four entries, one per property of this class; a duplicate name would throw during
            /// type initialisation.
            /// </summary>
            private static void BuildElementDictionary() {
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Utblanding));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MengdeBestanddel));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Styrke));
			}

            /// <summary>
            /// Default content model, so this type gives no element ordering of its own.
            /// </summary>
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
				return global::Xml.Schema.Linq.ContentModelEntity.Default;
			}
		}
		
		/// <summary>
		/// Component given as an active substance. Unlike the other two it derives straight from
		/// XTypedElement, so its only children are the three declared here.
		/// </summary>
		public class BestanddelVirkestoffLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
			
			public static explicit operator BestanddelVirkestoffLocalType(global::System.Xml.Linq.XElement xe) {
				return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BestanddelVirkestoffLocalType>(xe, LinqToXsdTypeManager.Instance);
			}
			
			/// <summary>
			/// Builds the three-entry name table once before first use, creating the dictionary
			/// before filling it.
			/// </summary>
			static BestanddelVirkestoffLocalType() {
				localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
				BuildElementDictionary();
			}
			
			public BestanddelVirkestoffLocalType() {
			}
			
			/// <summary>
			/// Substance child wrapped as Virkestoff through the cast the name table supports.
			/// </summary>
			public Virkestoff Virkestoff {
				get {
					return ((Virkestoff)(GetElement(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			/// <summary>
			/// Strength child wrapped as Styrke, the same class BestanddelAnnetLocalType uses.
			/// </summary>
			public Styrke Styrke {
				get {
					return ((Styrke)(GetElement(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}
			
			public MengdeBestanddel MengdeBestanddel {
				get {
					return ((MengdeBestanddel)(GetElement(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
				}
				set {
					SetElement(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
				}
			}

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
				get {
					return localElementDictionary;
				}
			}

            /// <summary>
            /// Local name BestanddelVirkestoff, which matches the name the outer list uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
				get {
					return global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
				}
			}

            /// <summary>
            /// Fragment origin: only reachable as a child of the mixture element.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
				get {
					return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
				}
			}

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
				get {
					return LinqToXsdTypeManager.Instance;
				}
			}

            /// <summary>
            /// Library clone typed as this nested class, so the copy keeps its component
            /// properties.
            /// </summary>
            public override global::Xml.Schema.Linq.XTypedElement Clone() {
				return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BestanddelVirkestoffLocalType>(this);
			}

            /// <summary>
            /// Three entries matching the three properties; each cast in the getters depends on its
            /// entry here.
            /// </summary>
            private static void BuildElementDictionary() {
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Virkestoff));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Styrke));
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MengdeBestanddel));
			}

            /// <summary>
            /// Default content model, as in the other nested types, rather than an explicit
            /// sequence.
            /// </summary>
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
				return global::Xml.Schema.Linq.ContentModelEntity.Default;
			}
		}
	}
}
