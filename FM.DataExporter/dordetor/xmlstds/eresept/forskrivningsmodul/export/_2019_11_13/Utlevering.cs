/*
 * Wraps the Utlevering XML element as a typed object with the same three children as SlvSvar:
 * PrescriptionId and MsgId as strings and MottattTidspunkt as a DateTime. A static constructor
 * fills a per-class name-to-type map and then a sequence content model. The explicit IXMetaData
 * members expose these, together with the element name and the shared type manager, to the LINQ to
 * XSD library. Each property reads or writes its child by qualified name through the base class,
 * using a built-in XSD datatype, while Save, Load, Parse, Clone and the XElement conversion
 * delegate to XTypedServices.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    /// <summary>
    ///<para>Target XML Schema</para>
    ///<para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13</para>
    ///<para>Element name: Utlevering</para>
    ///</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class Utlevering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Belongs to the class rather than any instance. It maps each child's qualified name to
        /// the CLR type of its value and is filled by BuildElementDictionary during static
        /// construction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>
                        localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// Holds the three-child sequence. It is null until the static constructor runs and is then
        /// returned unchanged by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>Explicit conversion from XElement to strongly typed Utlevering</summary>
        public static explicit operator Utlevering(System.Xml.Linq.XElement xe)
        {
            // Turns a plain XElement into a Utlevering via the shared type manager, so its
            // children become reachable through the typed properties.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Utlevering>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per application domain, before first use. Field initializers have already
        /// created localElementDictionary, which is why filling it here works.
        /// </summary>
        static Utlevering()
        {
            BuildElementDictionary();
            // Lists the children in sequence order: PrescriptionId, MsgId, MottattTidspunkt. These
            // names must stay identical, in both namespace and local name, to those in
            // BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("MottattTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }

        /// <summary>
        /// <para>Element was effectively absent when this instance was created</para>
        /// </summary>
        public Utlevering() { }
        /// <summary><para>Property that gets/sets value of typed element</para></summary>
        public string PrescriptionId
        {
            get
            {
                // Finds the child by its full qualified name and parses the text as an XSD string.
                // If the namespace in the XML differs, this lookup does not match the child.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(GetElement(System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Uses the same qualified name and string datatype as the getter, so the stored
                // text reads back as the same string.
                SetElement(System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        /// <summary><para>Property that gets/sets value of typed element</para></summary>
        public string MsgId
        {
            get
            {
                // Identical in form to PrescriptionId; only the local name of the looked-up child
                // changes.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(GetElement(System.Xml.Linq.XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        /// <summary><para>Property that gets/sets value of typed element</para></summary>
        public System.DateTime MottattTidspunkt
        {
            get
            {
                // Parses the child's text as an XSD dateTime into a DateTime. Since DateTime is a
                // value type, the getter cannot return null.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(GetElement(System.Xml.Linq.XName.Get("MottattTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                // Formats the value with the dateTime datatype that the getter parses, so a round
                // trip goes through one datatype.
                SetElement(System.Xml.Linq.XName.Get("MottattTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            // Exposes the shared static map, which is a single dictionary for every Utlevering
            // instance.
            get { return localElementDictionary; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // The element's qualified name, which is what distinguishes this class's metadata from
            // SlvSvar's.
            get { return System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"); }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            // Reports the type as coming from a schema element.
            get { return Xml.Schema.Linq.SchemaOrigin.Element; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            // Same singleton as in the explicit conversion, so both routes resolve types through
            // one manager.
            get { return LinqToXsdTypeManager.Instance; }
        }

        /// <summary>Saves a Utlevering at xmlFile</summary>
        public void Save(string xmlFile) {
            // Saves the underlying untyped XElement, which reflects every value the setters wrote.
            // The overloads vary only in the output target.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        /// <summary>Saves a Utlevering using TextWriter tw</summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        /// <summary>Saves a Utlevering using XmlWriter xmlWriter</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>Load a Utlevering from xmlFile</summary>
        public static Utlevering Load(string xmlFile) {
            // Creates a Utlevering from a file through the library. The TextReader overload and
            // Parse do the same from a reader or a string.
            return Xml.Schema.Linq.XTypedServices.Load<Utlevering>(xmlFile);
        }
        /// <summary>Load a Utlevering using TextReader xmlFile</summary>
        public static Utlevering Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Utlevering>(xmlFile);
        }

        /// <summary>Loads a Utlevering from string xml</summary>
        public static Utlevering Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Utlevering>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Has the library produce the copy, typed as the base class, so a caller needs a cast
            // to Utlevering.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Invoked only by the static constructor. A second call would throw, since Dictionary.Add
        /// rejects keys that are already present.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MottattTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
        }

        #region Content Model Members
        /// <summary>
        /// Returns the static sequence, the one instance shared by all objects of this class.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() { return contentModel; }
        #endregion Content Model Members

    }
}
