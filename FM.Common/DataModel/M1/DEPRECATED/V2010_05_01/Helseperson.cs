/*
 * Helseperson wraps an XML element with four children, each read and written by a property that
 * builds the child's qualified name and calls GetElement or SetElement on the base class. The
 * static constructor fills a name-to-type dictionary. A static sequence content model lists the
 * same four names. The IXMetaData members hand both of these, plus the shared type manager, to the
 * Xml.Schema.Linq runtime. Instances come from the parameterless constructor, from the implicit
 * conversion of the V2013_10_08 type, from wrapping an XElement, or from Load and Parse. Save
 * writes out the underlying element.
 */
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01
{

    public class Helseperson : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Converts a V2013_10_08 Helseperson by creating an empty instance and assigning the four
        /// properties, so each value goes through the setters below. A null source yields null
        /// rather than an empty element, and Instituert's conversion relies on that for a missing
        /// child.
        /// </summary>
        public static implicit operator global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson(global::FM.Common.DataModel.M1.V2013_10_08.Helseperson helseperson)
        {
            if (helseperson == null) return null;
            FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson result = new Helseperson();
            result.HprId = helseperson.HprId;
            result.Fornavn = helseperson.Fornavn;
            result.Etternavn = helseperson.Etternavn;
            result.Spesialitet = helseperson.Spesialitet;
            
            return result;
        }

        /// <summary>
        /// Wraps an existing XElement through this namespace's LinqToXsdTypeManager instance, the
        /// same one that the TypeManager property returns.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Maps each child element name to the CLR type of its content. It is static, so every
        /// instance shares one dictionary, and it is hidden from debugger views.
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
        /// The qualified name of this type: local name Helseperson in the namespace that every
        /// child name in this file also uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XNamespace.Get(@"http://www.kith.no/xmlstds/eresept/m1/2010-05-01").GetName(@"Helseperson");
            }
        }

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
        /// Runs once, from the static constructor. The field initializer has already created the
        /// dictionary by then, because static initializers run before the static constructor body.
        /// Dictionary.Add throws on a repeated key, so listing a name twice would make the type
        /// fail to initialize.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get(@"HprId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get(@"Fornavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(XName.Get(@"Etternavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(XName.Get(@"Spesialitet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }

        /// <summary>
        /// Orders the children as HprId, Fornavn, Etternavn, Spesialitet. The names must match
        /// those in the dictionary and in the properties exactly, or they count as different
        /// XNames.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel
             = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"HprId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Fornavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Etternavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Spesialitet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),});

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        static Helseperson() {
            BuildElementDictionary();
        }

        public Helseperson() {
        }

        /// <summary>
        /// The getter casts whatever GetElement returns to Ident; the setter hands the object to
        /// SetElement under the same name.
        /// </summary>
        public global::FM.Common.DataModel.Felleskomponent.V1.Ident HprId {
            get {
                return (global::FM.Common.DataModel.Felleskomponent.V1.Ident)base.GetElement(XName.Get(@"HprId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"HprId", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Text child read through ParseValue with the built-in XSD string datatype. The setter
        /// writes with the same datatype. Etternavn below works the same way.
        /// </summary>
        public string Fornavn {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get(@"Fornavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get(@"Fornavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string Etternavn {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get(@"Etternavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get(@"Etternavn", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public global::FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                return (global::FM.Common.DataModel.Stds.CV)base.GetElement(XName.Get(@"Spesialitet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"Spesialitet", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Each Save overload writes the Untyped element, so the output is exactly the XML that the
        /// properties have built.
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
        /// Load from a path or a TextReader, and Parse from a string, are the static ways to read
        /// XML into a typed Helseperson.
        /// </summary>
        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson>(xml);
        }

        /// <summary>
        /// Returns a copy made by CloneXTypedElement, typed as XTypedElement, so callers cast it
        /// back.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    }
}
