/*
 * Wraps an XML element as a typed object with two text children (Navn, TilbOppl) and two repeating
 * child lists (BestanddelLegemiddel, BestanddelAnnet), using the LinqToXsd runtime. The static
 * constructor fills a shared name-to-type dictionary and then builds a sequence content model, and
 * the runtime reads both through the explicit IXMetaData members. The text properties read and
 * write child elements of the wrapped element directly. The list properties cache a list bound to
 * this element. Save, Load, Parse, Clone and the XElement cast all delegate to XTypedServices with
 * the type manager from the M1 V2010_05_01 namespace.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System;
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01
{
    public class Legemiddelblanding : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list bound to this element; the getter creates it on first access and the setter
        /// sets it back to null when given null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<BestanddelLegemiddel> BestanddelLegemiddelField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<BestanddelAnnet> BestanddelAnnetField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        /// <summary>
        /// Wraps an existing XElement rather than parsing text, so the cast object and the element
        /// share one tree.
        /// </summary>
        public static explicit operator Legemiddelblanding(XElement xe) {
            return XTypedServices.ToXTypedElement<Legemiddelblanding>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it, or the first
        /// Add throws a NullReferenceException. Dictionary.Add throws on a duplicate key, so each
        /// child name may be listed only once.
        /// </summary>
        static Legemiddelblanding() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            // The entries follow the schema order: Navn, TilbOppl, then the two repeating
            // elements.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        public Legemiddelblanding() {
        }
        public string Navn {
            get {
                // Looks up the Navn child by its qualified name and parses its content as
                // xs:string.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as xs:string into the Navn child, using the same qualified name
                // as the getter.
                SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public string TilbOppl {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public System.Collections.Generic.IList<BestanddelLegemiddel> BestanddelLegemiddel {
            get {
                // Built lazily, so an instance that never touches this list never allocates it.
                if ((BestanddelLegemiddelField == null)) {
                    BestanddelLegemiddelField = new XTypedList<BestanddelLegemiddel>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return BestanddelLegemiddelField;
            }
            set {
                // A null value only clears the cached field, and the next get builds a new list
                // over the same element.
                if ((value == null)) {
                    BestanddelLegemiddelField = null;
                }
                else {
                    if ((BestanddelLegemiddelField == null)) {
                        // With no cached list, Initialize builds one from the given items.
                        // Otherwise SetList replaces the contents of the existing list.
                        BestanddelLegemiddelField = XTypedList<BestanddelLegemiddel>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        XTypedServices.SetList<BestanddelLegemiddel>(BestanddelLegemiddelField, value);
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same lazy-create, null-reset and replace pattern as BestanddelLegemiddel,
        /// but for BestanddelAnnet children.
        /// </summary>
        public System.Collections.Generic.IList<BestanddelAnnet> BestanddelAnnet {
            get {
                if ((BestanddelAnnetField == null)) {
                    BestanddelAnnetField = new XTypedList<BestanddelAnnet>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return BestanddelAnnetField;
            }
            set {
                if ((value == null)) {
                    BestanddelAnnetField = null;
                }
                else {
                    if ((BestanddelAnnetField == null)) {
                        BestanddelAnnetField = XTypedList<BestanddelAnnet>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        XTypedServices.SetList<BestanddelAnnet>(BestanddelAnnetField, value);
                    }
                }
            }
        }
        /// <summary>
        /// The IXMetaData members are explicit, so the runtime can read the static metadata but
        /// normal callers of the class do not see it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The element name this type stands for, in the same namespace as its children.
                return XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.LocalSchema;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // The type manager used by the cast, the lists and this metadata, taken from the
                // M1 V2010_05_01 namespace.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        public void Save(string xmlFile) {
            // Each Save overload writes Untyped, the underlying XElement, so any change made
            // through the properties is included.
            XTypedServices.Save(xmlFile, Untyped);
        }
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        /// <summary>
        /// Each Load overload and Parse returns a new typed instance built from the input by the
        /// generic XTypedServices helpers.
        /// </summary>
        public static Legemiddelblanding Load(string xmlFile) {
            return XTypedServices.Load<Legemiddelblanding>(xmlFile);
        }
        public static Legemiddelblanding Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Legemiddelblanding>(xmlFile);
        }
        public static Legemiddelblanding Parse(string xml) {
            return XTypedServices.Parse<Legemiddelblanding>(xml);
        }
        public override XTypedElement Clone() {
            // Cloning is delegated to XTypedServices and returns the base type, so callers must
            // cast the result back to Legemiddelblanding.
            return XTypedServices.CloneXTypedElement(this);
        }
        /// <summary>
        /// Called only from the static constructor. The types registered here must match the
        /// property types, such as typeof(BestanddelLegemiddel) for the list of that name.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(BestanddelLegemiddel));
            localElementDictionary.Add(XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(BestanddelAnnet));
        }
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared model built once in the static constructor.
            return contentModel;
        }
    }
}
