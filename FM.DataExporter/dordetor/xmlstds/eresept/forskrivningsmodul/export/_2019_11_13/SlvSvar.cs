/*
 * Wraps one XML element, Utlevering, as a typed object whose three children are read and written
 * through properties: PrescriptionId and MsgId as strings and MottattTidspunkt as a DateTime. The
 * children, their order and their datatypes match SlvSvar; only the element's own qualified name
 * differs. A static constructor builds a shared name-to-type map and a sequence content model
 * once. The explicit IXMetaData members pass these, the element name and the shared type manager
 * to the LINQ to XSD library. Property access goes through the base class's GetElement and
 * SetElement, and saving, loading, parsing, cloning and conversion all delegate to XTypedServices.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    /// <summary>
    ///<para>Target XML Schema</para>
    ///<para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13</para>
    ///<para>Element name: SlvSvar</para>
    ///</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class SlvSvar : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Static, so every instance shares it. It maps each child element's qualified name to the
        /// CLR type of its value and is filled once by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>
                        localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// Static sequence model of the three children. It stays null until the static constructor
        /// assigns it, and GetContentModel returns it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>Explicit conversion from XElement to strongly typed SlvSvar</summary>
        public static explicit operator SlvSvar(System.Xml.Linq.XElement xe)
        {
            // Wraps an existing XElement as a SlvSvar through the shared type manager, so a tree
            // obtained elsewhere can be read through the typed properties.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SlvSvar>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before the class is first used. Static field initializers run before this
        /// body, so localElementDictionary already exists when BuildElementDictionary adds to it.
        /// </summary>
        static SlvSvar()
        {
            BuildElementDictionary();
            // The sequence lists PrescriptionId, then MsgId, then MottattTidspunkt, which are the
            // same three names registered in the dictionary. A child added to one of the two must
            // be added to the other with an identical qualified name.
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
        public SlvSvar() { }
        /// <summary><para>Property that gets/sets value of typed element</para></summary>
        public string PrescriptionId
        {
            get
            {
                // Looks up the child by local name and namespace together, then parses its text
                // with the built-in XSD string datatype. A child that has the right local name but
                // a different namespace is not matched.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(GetElement(System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Stores the value as the PrescriptionId child, using the same qualified name and
                // string datatype as the getter so that a value written here reads back unchanged.
                SetElement(System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        /// <summary><para>Property that gets/sets value of typed element</para></summary>
        public string MsgId
        {
            get
            {
                // Same pattern as PrescriptionId; only the local name passed to XName.Get differs.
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
                // Parses the child's text with the XSD dateTime datatype. The property type is a
                // non-nullable struct, so the getter never yields null for this child.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(GetElement(System.Xml.Linq.XName.Get("MottattTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                // Writes the DateTime with the same dateTime datatype that the getter parses,
                // which keeps writing and reading symmetric.
                SetElement(System.Xml.Linq.XName.Get("MottattTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            // Gives the library the static map, so all SlvSvar instances share one dictionary.
            get { return localElementDictionary; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // This element's own qualified name, which is the only value that differs from
            // Utlevering's otherwise matching members.
            get { return System.Xml.Linq.XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"); }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get { return Xml.Schema.Linq.SchemaOrigin.Element; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            // Returns the same singleton that the explicit conversion passes, so metadata lookups
            // and conversions use one type manager.
            get { return LinqToXsdTypeManager.Instance; }
        }

        /// <summary>Saves a SlvSvar at xmlFile</summary>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, so the saved output is whatever the setters
            // stored. The three overloads differ only in the destination.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        /// <summary>Saves a SlvSvar using TextWriter tw</summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        /// <summary>Saves a SlvSvar using XmlWriter xmlWriter</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>Load a SlvSvar from xmlFile</summary>
        public static SlvSvar Load(string xmlFile) {
            // Builds a new typed SlvSvar from XML through the library. The TextReader overload and
            // Parse follow the same path from a different source.
            return Xml.Schema.Linq.XTypedServices.Load<SlvSvar>(xmlFile);
        }
        /// <summary>Load a SlvSvar using TextReader xmlFile</summary>
        public static SlvSvar Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SlvSvar>(xmlFile);
        }

        /// <summary>Loads a SlvSvar from string xml</summary>
        public static SlvSvar Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SlvSvar>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Delegates the copy to the library and returns it as the base type, so callers cast
            // back to SlvSvar.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a duplicate key, so
        /// this method must run no more than once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MottattTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
        }

        #region Content Model Members
        /// <summary>
        /// Returns the sequence built in the static constructor, which is the same object for every
        /// instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() { return contentModel; }
        #endregion Content Model Members

    }
}
