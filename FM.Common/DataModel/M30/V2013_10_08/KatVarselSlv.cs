/*
 * Wraps an XML element containing a sequence of OppfVarselSlv children in the m30 2013-10-08
 * namespace, and exposes them as a typed list. A static constructor builds, once per type, the
 * name-to-type dictionary and the sequence content model that the IXMetaData members return to the
 * LinqToXsd runtime. The OppfVarselSlv property works through a lazily created XTypedList bound to
 * this element. An implicit conversion builds an instance from the class of the same name in the
 * DEPRECATED V2011_01_01 namespace by converting each child entry and assigning the list through
 * the property setter. I/O, parsing, cloning and XElement conversion are delegated to
 * FmTypedServices.
 */
using System.Linq;

namespace FM.Common.DataModel.M30.V2013_10_08
{
    public class KatVarselSlv : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfVarselSlv> OppfVarselSlvField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit Conversion operator from XElement to KatVarselSlv
        /// </summary>
        public static explicit operator KatVarselSlv(global::System.Xml.Linq.XElement xe) {
            // Uses the same type manager instance that the TypeManager property exposes.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatVarselSlv>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor to build element dictionary and content model.
        /// </summary>
        static KatVarselSlv() {
            // The dictionary must be allocated before BuildElementDictionary calls Add on it;
            // reversing the order would throw during type initialisation.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Lists the same single child name that the dictionary holds.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// KatVarselSlv default constructor
        /// </summary>
        public KatVarselSlv() {
        }
        
        /// <summary>
        /// The getter never returns null, since it builds the wrapper when none is cached.
        /// </summary>
        public global::System.Collections.Generic.IList<OppfVarselSlv> OppfVarselSlv {
            get {
                // Created once and reused, so callers holding the list see later additions made
                // through the property.
                if ((this.OppfVarselSlvField == null)) {
                    this.OppfVarselSlvField = new Xml.Schema.Linq.XTypedList<OppfVarselSlv>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.OppfVarselSlvField;
            }
            set {
                // Setting null discards only the wrapper; the code here deletes no child elements,
                // so a later get wraps whatever children remain.
                if ((value == null)) {
                    this.OppfVarselSlvField = null;
                }
                else {
                    // A first non-null assignment creates the wrapper via Initialize with the
                    // given items. Otherwise the existing wrapper and the items go to
                    // FmTypedServices.SetList.
                    if ((this.OppfVarselSlvField == null)) {
                        this.OppfVarselSlvField = Xml.Schema.Linq.XTypedList<OppfVarselSlv>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfVarselSlv>(this.OppfVarselSlvField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Local element dictionary get accessor
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// XML Schema name of this class
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Same namespace as the child name used for lookups; only the local name differs.
                return global::System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        /// <summary>
        /// XML Schema definition origin assembly
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports the type's schema origin as a fragment.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Type Manager for this class
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save instance to XML file.
        /// </summary>
        public void Save(string xmlFile) {
            // Saves the underlying XElement, so changes made through the typed list are included.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to System.IO.TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to System.Xml.XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from URI reference to XML file.
        /// </summary>
        public static KatVarselSlv Load(string xmlFile) {
            // The target type reaches FmTypedServices only as the generic argument, as with the
            // TextReader overload and Parse.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatVarselSlv>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from stream reader.
        /// </summary>
        public static KatVarselSlv Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatVarselSlv>(xmlFile);
        }
        
        /// <summary>
        /// Parse instance from XML string.
        /// </summary>
        public static KatVarselSlv Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatVarselSlv>(xml);
        }
        
        /// <summary>
        /// Clone instance.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through FmTypedServices rather than the base implementation.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Build the element dictionary mapping XML QNames to member element types.
        /// </summary>
        private static void BuildElementDictionary() {
            // Add would throw on a repeated key; it runs only once, from the static constructor.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfVarselSlv));
        }
        
        /// <summary>
        /// Get the content model of this element.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The same model object is returned for every instance.
            return contentModel;
        }

        /// <summary>
        /// Lets an instance of the deprecated KatVarselSlv class be used wherever this one is
        /// expected, without a cast.
        /// </summary>
        public static implicit operator KatVarselSlv(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv katVarselSlv)
        {
            // Null maps to null. Otherwise each old entry is wrapped by the OppfVarselSlv
            // constructor in order: an old list with entries a, b and c yields three new entries
            // in that same order. ToList runs the conversion eagerly, and because the new instance
            // has no cached wrapper yet, the setter takes the Initialize path.
            return katVarselSlv == null ? null : new KatVarselSlv{ OppfVarselSlv = katVarselSlv.OppfVarselSlv.Select(x => new OppfVarselSlv(x)).ToList() };
        }
    }
}
