/*
 * Wraps a Doseringsforslag XML element from the m30 2013-10-08 namespace as a typed object. Each
 * property reads or writes a child of the underlying XElement by its qualified name: duration text
 * becomes a nullable TimeSpan, and repeated children appear as typed lists. Static metadata is
 * built once per type: a name-to-type dictionary and a six-entry sequence content model. The
 * IXMetaData members hand that metadata to the LinqToXsd runtime, together with the shared
 * LinqToXsdTypeManager instance. Parsing, loading, saving and cloning all delegate to
 * FmTypedServices, and saving works on the Untyped element. A conversion constructor and an
 * implicit operator turn a deprecated 2011-01-01 Doseringsforslag into this version, converting
 * each list item through the matching per-item constructor.
 */
using System.Linq;

namespace FM.Common.DataModel.M30.V2013_10_08 {
    #pragma warning disable 1591
    
    /// <summary>
    /// The class representing the Doseringsforslag.eresept.kith.no element.
    ///</summary>
    public class Doseringsforslag : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cache for the Doseringsregel list wrapper. It stays null until the getter or a non-null
        /// setter first creates it, so a fresh instance allocates no list.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.Doseringsregel> DoseringsregelField;
        
        /// <summary>
        /// Cache for the GodkjentNormaldose list wrapper, created and reset under the same rules as
        /// DoseringsregelField.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose> GodkjentNormaldoseField;
        
        /// <summary>
        /// Cache for the GodkjentMaksimaldose list wrapper. It is null until the first get or
        /// non-null set.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose> GodkjentMaksimaldoseField;
        
        /// <summary>
        /// Static, so every instance shares one map from child element name to CLR type. The field
        /// initializer runs before the static constructor body, so the dictionary already exists
        /// when BuildElementDictionary fills it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
        
        /// <summary>
        /// Assigned once in the static constructor and returned unchanged by GetContentModel for
        /// every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an XElement to a typed object.
        ///</summary>
        public static explicit operator Doseringsforslag(global::System.Xml.Linq.XElement xe) {
            // Hands the element and the shared type manager to FmTypedServices, which builds the
            // typed wrapper. This cast is the route by which a raw XElement becomes a
            // Doseringsforslag.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Doseringsforslag>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Doseringsforslag() {
            // The static constructor runs once per type, so each Add executes once. Dictionary.Add
            // would throw on a repeated name, but the six names here all differ.
            BuildElementDictionary();
            // The sequence fixes the order of the six children, from Behandlingsfase first to
            // GodkjentMaksimaldose last. Keep it in step with BuildElementDictionary when a child
            // is added, removed or renamed.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
				new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("Behandlingsfase", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("MinTidForrigeDosering", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("Varighet", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("Doseringsregel", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("GodkjentNormaldose", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("GodkjentMaksimaldose", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Doseringsforslag"/> class from scratch.
        ///</summary>
        public Doseringsforslag() {
        }
        
        /// <summary>
        /// Element-valued child. Unlike the duration properties, the setter passes no datatype to
        /// SetElement, because the value is already a typed CS element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Behandlingsfase {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Behandlingsfase", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Behandlingsfase", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Nullable so that a missing MinTidForrigeDosering child can be told apart from a zero
        /// duration.
        /// </summary>
        public System.Nullable<global::System.TimeSpan> MinTidForrigeDosering {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("MinTidForrigeDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                // An absent child gives null rather than TimeSpan.Zero.
                if (e == null) {
                    return null;
                }
                // Present text is parsed with the built-in xs:duration datatype, under which a
                // value such as PT8H stands for eight hours.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.TimeSpan>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
            set {
                // Writes with the same xs:duration datatype the getter reads with, so both sides
                // agree on the text format.
                base.SetElement(global::System.Xml.Linq.XName.Get("MinTidForrigeDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as MinTidForrigeDosering for the Varighet child: null when absent,
        /// otherwise xs:duration text such as P7D for seven days.
        /// </summary>
        public System.Nullable<global::System.TimeSpan> Varighet {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                if (e == null) {
                    return null;
                }
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.TimeSpan>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
        }
        
        /// <summary>
        /// Repeated Doseringsregel children exposed as an IList. The getter never returns null,
        /// because on first access it creates a wrapper bound to this element and the
        /// Doseringsregel name.
        /// </summary>
        public System.Collections.Generic.IList<global::FM.Common.DataModel.M30.V2013_10_08.Doseringsregel> Doseringsregel {
            get {
                if ((this.DoseringsregelField == null)) {
                    this.DoseringsregelField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.Doseringsregel>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.DoseringsregelField;
            }
            set {
				// Assigning null only drops the cached wrapper. A later get builds a new one bound
				// to the same element and name.
				if (value == null) {
					this.DoseringsregelField = null;
				}
				else {
	                if ((this.DoseringsregelField == null)) {
	                    // The first non-null assignment builds the wrapper through
	                    // XTypedList.Initialize from the supplied items.
	                    this.DoseringsregelField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.Doseringsregel>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
	                }
					else {
						// Once a wrapper exists, its contents are replaced through
						// FmTypedServices.SetList rather than by swapping the object. Lists handed
						// out earlier by the getter therefore remain the same instance as the
						// field.
						global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.DoseringsregelField, value);
					}
				}
            }
        }
        
        /// <summary>
        /// GodkjentNormaldose children follow the same rules as Doseringsregel. The getter creates
        /// the wrapper lazily; in the setter, null clears the cache, a first non-null value
        /// initialises it, and later values go through SetList.
        /// </summary>
        public System.Collections.Generic.IList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose> GodkjentNormaldose {
            get {
                if ((this.GodkjentNormaldoseField == null)) {
                    this.GodkjentNormaldoseField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.GodkjentNormaldoseField;
            }
            set {
				if (value == null) {
					this.GodkjentNormaldoseField = null;
				}
				else {
	                if ((this.GodkjentNormaldoseField == null)) {
	                    this.GodkjentNormaldoseField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
	                }
					else {
						global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.GodkjentNormaldoseField, value);
					}
				}
            }
        }
        
        /// <summary>
        /// GodkjentMaksimaldose children use the same lazy getter and three-way setter as the other
        /// two lists.
        /// </summary>
        public System.Collections.Generic.IList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose> GodkjentMaksimaldose {
            get {
                if ((this.GodkjentMaksimaldoseField == null)) {
                    this.GodkjentMaksimaldoseField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.GodkjentMaksimaldoseField;
            }
            set {
				if (value == null) {
					this.GodkjentMaksimaldoseField = null;
				}
				else {
	                if ((this.GodkjentMaksimaldoseField == null)) {
	                    this.GodkjentMaksimaldoseField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
	                }
					else {
						global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.GodkjentMaksimaldoseField, value);
					}
				}
            }
        }
        
        /// <summary>
        /// These explicit IXMetaData members, hidden from the debugger, give the runtime the
        /// per-type metadata. The dictionary returned is the shared static instance, not a copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class represents, in the same namespace as all of its
        /// children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        /// <summary>
        /// Tells the runtime that this type comes from a schema element declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same type manager instance as the explicit cast and the list wrappers use, so all of
        /// them resolve child types alike.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves instance of <see cref="Doseringsforslag"/> to an XML file.
        ///</summary>
        /// <param name="xmlFile">XML file path.</param>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, so the output is this element with all of
            // its current children.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves instance of <see cref="Doseringsforslag"/> to text writer.
        ///</summary>
        /// <param name="tw">Text writer.</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves instance of <see cref="Doseringsforslag"/> to XML writer.
        ///</summary>
        /// <param name="xmlWriter">XML writer.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates new instance of <see cref="Doseringsforslag"/> from XML file.
        ///</summary>
        /// <param name="xmlFile">XML file path.</param>
        public static Doseringsforslag Load(string xmlFile) {
            // Loading and parsing delegate to FmTypedServices with this class as the target type.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Doseringsforslag>(xmlFile);
        }
        
        /// <summary>
        /// Creates new instance of <see cref="Doseringsforslag"/> from text reader.
        ///</summary>
        /// <param name="xmlFile">Text reader.</param>
        public static Doseringsforslag Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Doseringsforslag>(xmlFile);
        }

		/// <summary>
        /// Creates new instance of <see cref="Doseringsforslag"/> from a string.
        ///</summary>
        /// <param name="xml">XML string.</param>
        public static Doseringsforslag Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Doseringsforslag>(xml);
        }
        
        /// <summary>
        /// Creates deep copy of current Doseringsforslag object.
        ///</summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Fills the shared name-to-type map for the six children. The two duration children map to
        /// TimeSpan, and the rest map to CS or the per-item wrapper classes.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Behandlingsfase", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MinTidForrigeDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.TimeSpan));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.TimeSpan));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.M30.V2013_10_08.Doseringsregel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        
        /// <summary>
        /// The argument is dereferenced straight away, so it must not be null; the implicit
        /// operator checks for null before calling here.
        /// </summary>
        public Doseringsforslag(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsforslag doseringsforslag)
        {
            // Single-valued properties are copied through the setters, so each assignment writes a
            // child into this new element.
            this.Behandlingsfase                = doseringsforslag.Behandlingsfase;
            this.MinTidForrigeDosering          = doseringsforslag.MinTidForrigeDosering;
            this.Varighet                       = doseringsforslag.Varighet;
            
            // Each item is converted by its per-item constructor, so a source with two
            // Doseringsregel entries yields two new Doseringsregel objects. ToList materialises
            // them first. Because the field is still null on this new instance, the setter takes
            // the Initialize path.
            this.Doseringsregel      = doseringsforslag.Doseringsregel.Select(x => new Doseringsregel(x)).ToList();
            this.GodkjentNormaldose  = doseringsforslag.GodkjentNormaldose.Select(x => new GodkjentNormaldose(x)).ToList();
            this.GodkjentMaksimaldose= doseringsforslag.GodkjentMaksimaldose.Select(x => new GodkjentMaksimaldose(x)).ToList();
        }

		public static implicit operator Doseringsforslag(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsforslag doseringsforslag)
        {
            // A null source converts to null instead of reaching the constructor.
            return doseringsforslag == null ? null : new Doseringsforslag(doseringsforslag);
        }
    }
    #pragma warning restore 1591
}
