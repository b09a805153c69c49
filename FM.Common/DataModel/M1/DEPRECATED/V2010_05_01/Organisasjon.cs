/*
 * Organisasjon wraps an XML element with four children in fixed sequence: HerId of type Ident, the
 * text elements Inst and Dept, and InstitusjonsID of type CV. Each property builds the child's
 * qualified name in the file's namespace and calls GetElement or SetElement. The two text children
 * are parsed and written with the built-in XSD string datatype. The static constructor fills the
 * name-to-type dictionary, and the IXMetaData members expose it together with the content model
 * and the shared type manager. Instituert's conversion calls the implicit conversion from the
 * V2013_10_08 type for its Organisasjon child.
 */
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01
{

    public class Organisasjon : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// A null source gives null, which Instituert's conversion depends on when the source has
        /// no Organisasjon. Otherwise the four properties are assigned in sequence order through
        /// the setters, so each value takes the same SetElement path as an assignment from any
        /// caller.
        /// </summary>
        public static implicit operator global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon(global::FM.Common.DataModel.M1.V2013_10_08.Organisasjon organisasjon)
        {
            if (organisasjon == null) return null;
            FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon result = new Organisasjon();
            result.HerId = organisasjon.HerId;
            result.Inst = organisasjon.Inst;
            result.Dept = organisasjon.Dept;
            result.InstitusjonsID = organisasjon.InstitusjonsID;
            
            return result;
        }

        /// <summary>
        /// Wraps an existing XElement through this namespace's LinqToXsdTypeManager, the same
        /// instance that the TypeManager property returns.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Static name-to-type map shared by every instance and hidden from debugger views. It is
        /// created by its initializer before the static constructor fills it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary
             = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name of this type: local name Organisasjon in the namespace that every
        /// child name here also uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XNamespace.Get(@"http://www.kith.no/xmlstds/eresept/m1/2010-05-01").GetName(@"Organisasjon");
            }
        }

        /// <summary>
        /// Element origin binds the type to a top-level element rather than to a named complex
        /// type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// HerId and InstitusjonsID map to the Ident and CV types from other namespaces, and Inst
        /// and Dept map to string. Dictionary.Add throws on a repeated name, so a duplicate entry
        /// would make the type fail to initialize.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get(@"HerId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get(@"Inst", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(XName.Get(@"Dept", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(XName.Get(@"InstitusjonsID", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }

        /// <summary>
        /// Orders the children as HerId, Inst, Dept, InstitusjonsID. Each name must match the
        /// dictionary and the property that uses it exactly.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel
             = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"HerId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Inst", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Dept", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"InstitusjonsID", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),});

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        static Organisasjon() {
            BuildElementDictionary();
        }

        public Organisasjon() {
        }

        /// <summary>
        /// The getter casts the GetElement result to Ident; the setter stores the object under the
        /// same name.
        /// </summary>
        public global::FM.Common.DataModel.Felleskomponent.V1.Ident HerId {
            get {
                return (global::FM.Common.DataModel.Felleskomponent.V1.Ident)base.GetElement(XName.Get(@"HerId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"HerId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Text child parsed with the XSD string datatype. The setter passes that datatype too, and
        /// Dept below works the same way.
        /// </summary>
        public string Inst {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get(@"Inst", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get(@"Inst", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string Dept {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get(@"Dept", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get(@"Dept", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Coded child of type CV, cast and stored the same way as HerId.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV InstitusjonsID {
            get {
                return (global::FM.Common.DataModel.Stds.CV)base.GetElement(XName.Get(@"InstitusjonsID", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"InstitusjonsID", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// The Save overloads write the Untyped element to a path, a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load from a path or a TextReader, and Parse from a string, each return a typed
        /// Organisasjon.
        /// </summary>
        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon>(xml);
        }

        /// <summary>
        /// Copies through CloneXTypedElement; the result is typed as XTypedElement, so callers cast
        /// it back.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    }
}
