/*
 * Instituert wraps an XML element whose two children are themselves wrapper types of this
 * namespace, an Organisasjon and a Helseperson, rather than text. Its metadata has the same shape
 * as the sibling types: a static name-to-type dictionary filled by the static constructor, a
 * two-item sequence content model, and the shared type manager. Its conversion from the
 * V2013_10_08 type builds both children by calling the conversions that Organisasjon and
 * Helseperson define.
 */
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01
{

    public class Instituert : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// A null source returns null. Otherwise each child is converted with cast syntax, which
        /// invokes the user-defined implicit operators on Organisasjon and Helseperson. Those
        /// return null for a null child, so a source with only one child set gives a result where
        /// the other property is assigned null.
        /// </summary>
        public static implicit operator global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert(global::FM.Common.DataModel.M1.V2013_10_08.Instituert instituert)
        {
            if (instituert == null) return null;
            FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert result = new Instituert();
            result.Organisasjon = (FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon)instituert.Organisasjon;
            result.Helseperson = (FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson)instituert.Helseperson;
            
            return result;
        }

        /// <summary>
        /// Wraps an existing XElement through this namespace's type manager instead of building a
        /// new element.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary
             = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XNamespace.Get(@"http://www.kith.no/xmlstds/eresept/m1/2010-05-01").GetName(@"Instituert");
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
        /// Registers the two children as this namespace's Organisasjon and Helseperson types. The
        /// getters below cast GetElement results to these same types, so the two must agree. The
        /// dictionary already exists when the static constructor calls this.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get(@"Organisasjon", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon));
            localElementDictionary.Add(XName.Get(@"Helseperson", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson));
        }

        /// <summary>
        /// Orders the children as Organisasjon, then Helseperson. Both names must stay identical to
        /// those in the dictionary and the properties.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel
             = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Organisasjon", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Helseperson", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),});

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        static Instituert() {
            BuildElementDictionary();
        }

        public Instituert() {
        }

        /// <summary>
        /// The getter casts the GetElement result to this namespace's Organisasjon; the setter
        /// stores the wrapper under the same name. Helseperson below follows the same pattern.
        /// </summary>
        public FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon Organisasjon {
            get {
                return (FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Organisasjon)base.GetElement(XName.Get(@"Organisasjon", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"Organisasjon", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        public FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson Helseperson {
            get {
                return (FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Helseperson)base.GetElement(XName.Get(@"Helseperson", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"Helseperson", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// The Save overloads write the underlying element, nested Organisasjon and Helseperson
        /// content included.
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
        /// Instituert.
        /// </summary>
        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Instituert>(xml);
        }

        /// <summary>
        /// Copies through CloneXTypedElement; the result is typed as XTypedElement.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    }
}
