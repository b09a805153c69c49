/*
 * Wraps an XML element whose content is a sequence of OppfKodeverk children, and exposes them as a
 * typed list over the LinqToXsd XTypedElement base. Parsing, loading, saving, cloning and the
 * explicit cast from XElement are all delegated to FmTypedServices. The same LinqToXsdTypeManager
 * instance is passed wherever a manager is needed. A static name-to-type dictionary and a static
 * content model are shared across instances and served to LinqToXsd through the IXMetaData
 * implementation. An implicit cast converts the deprecated V2011_01_01 class item by item.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    using Xml.Schema.Linq;
    using System.Linq;
    
    /// <summary>
    ///  Dynamisk eller statisk kategoridefinisjon av informasjon som gjelder kodeverk
    /// </summary>
    public class KatKodeverk : XTypedElement, IXMetaData 
    {
        /// <summary>
        /// Holds the lazily built typed list of OppfKodeverk children. It is null until first read
        /// or assignment.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OppfKodeverk> OppfKodeverkField;
        /// <summary>
        /// Static lookup from child element name to typed class. It is initialized before the
        /// static constructor body runs, so BuildElementDictionary can add to it safely in that
        /// order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// A single sequence entry naming OppfKodeverk, shared by every instance and handed out by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel = 
            new SequenceContentModelEntity(
                new ContentModelEntity[] {
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))}
            );
        
        /// <summary>
        /// Converts a plain XElement to this type via FmTypedServices. The type manager matches the
        /// one used by the list and by TypeManager.
        /// </summary>
        public static explicit operator KatKodeverk(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatKodeverk>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Executes once for the type, so the one Add call in BuildElementDictionary cannot collide
        /// with an existing key.
        /// </summary>
        static KatKodeverk()
        {
            BuildElementDictionary();
        }
        
        public KatKodeverk()
        {
        }
        
        /// <summary>
        /// Reading this property always yields a list, since a missing wrapper is built first.
        /// </summary>
        public System.Collections.Generic.IList<OppfKodeverk> OppfKodeverk
        {
            get
            {
                // The first access creates a wrapper tied to this element and the OppfKodeverk
                // name, and later accesses return that same wrapper.
                if ((this.OppfKodeverkField == null))
                {
                    this.OppfKodeverkField = new XTypedList<OppfKodeverk>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.OppfKodeverkField;
            }
            set
            {
                // Assigning null clears only the cached wrapper. The next read creates a fresh
                // wrapper for the same child name.
                if ((value == null))
                {
                    this.OppfKodeverkField = null;
                }
                else
                    if ((this.OppfKodeverkField == null))
                {
                    // No wrapper exists yet, as on a new object from the implicit cast, so
                    // Initialize builds one from the supplied items.
                    this.OppfKodeverkField = XTypedList<OppfKodeverk>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                else
                {
                    // The existing wrapper is reused and passed to SetList with the new items
                    // rather than being replaced.
                    FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.OppfKodeverkField, value);
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified element name reported to LinqToXsd, in the same namespace as the child name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        /// <summary>
        /// Element indicates that this class maps a global schema element, not a named type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///  Save to file
        /// </summary>
        /// <param name="xmlFile">File path to save to</param>
        public void Save(string xmlFile)
        {
            // Saving writes Untyped, the wrapped XElement, so the output reflects edits made
            // through the typed list.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///  Save to TextWriter
        /// </summary>
        /// <param name="tw">TextWriter to write to</param>
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///  Save to XmlWriter
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to write to</param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///  Load XML from file
        /// </summary>
        /// <param name="xmlFile">Path to file</param>
        /// <returns>Element</returns>
        public static KatKodeverk Load(string xmlFile)
        {
            // The static Load and Parse factories pass their source to FmTypedServices with
            // KatKodeverk as the target type.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatKodeverk>(xmlFile);
        }
        
        /// <summary>
        ///  Load XML from TextReader
        /// </summary>
        /// <param name="xmlFile">TextReader to read from</param>
        /// <returns>Element</returns>
        public static KatKodeverk Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatKodeverk>(xmlFile);
        }
        
        /// <summary>
        ///  Parse XML string
        /// </summary>
        /// <param name="xml">String with XML</param>
        /// <returns>Element</returns>
        public static KatKodeverk Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatKodeverk>(xml);
        }
        
        /// <summary>
        ///  Clone
        /// </summary>
        /// <returns>Element</returns>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Cloning is done by FmTypedServices, and the result is typed as XTypedElement, so a
            // cast back to KatKodeverk is needed.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        ///  Build local dictionary of elements
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Add would throw on a second identical key, which is why this is called only from the
            // static constructor.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfKodeverk));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        
        /// <summary>
        ///  Implicit cast operator
        /// </summary>
        public static implicit operator KatKodeverk(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk katKodeverk)
        {
            // Null in gives null out, so optional old values convert without a separate check.
            if (katKodeverk != null)
            {
                // Each old OppfKodeverk item is wrapped by the new OppfKodeverk constructor in the
                // same order, then ToList materializes them. Two old items therefore give two new
                // ones. The fresh object has no wrapper yet, so the setter goes through
                // Initialize.
                return new KatKodeverk
                {
                    OppfKodeverk = katKodeverk.OppfKodeverk.Select(x => new OppfKodeverk(x)).ToList()
                };
            }
            return null;
        }
    }
}
