/*
 * Wraps one XML element of the 2013-10-08 prescription namespace that holds a sequence of repeated
 * FasteUkedager items of type CS, then optional integer DagerPa and DagerAv children. The integer
 * properties read and write the underlying element on every call. FasteUkedager goes through a
 * list wrapper that is created on first use and then kept in a field. Shared static metadata, a
 * name-to-type dictionary filled once by the static constructor plus the content model, is handed
 * out through IXMetaData. Loading, parsing, conversion, cloning and saving are all delegated to
 * FmTypedServices, using the MsgHead LinqToXsdTypeManager instance.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08{
    using System.Xml;
    using System.Xml.Linq;
    using System;
    using System.Xml.Schema;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    using CS = FM.Common.DataModel.Stds.CS;

    /// <summary>
    /// Class representing the FastDose element type in FM.Common.DataModel.Forskrivning.V2013_10_08. 
    /// </summary>
    /// <remarks>
    /// Dette schemaet inneholder TypeSafe-modell for forskrivning av legemidler i klient/tjener-arkitekturen.
    /// </remarks>
    public class FastDose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached wrapper over the FasteUkedager children; it stays null until the getter runs or a
        /// non-null list is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<CS> FasteUkedagerField;
        
        /// <summary>
        /// Maps each child element name to its CLR type and is shared by all instances. It starts
        /// empty and is filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<System.Xml.Linq.XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Declares the child order FasteUkedager, DagerPa, DagerAv; GetContentModel returns this,
        /// so changing the order here changes the order the type reports for its children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel = 
            new Xml.Schema.Linq.SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) ,
                        new NamedContentModelEntity(XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) ,
                        new NamedContentModelEntity(XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        
        /// <summary>
        /// Explicit conversion from XElement to FastDose.
        /// </summary>
        public static explicit operator FastDose(System.Xml.Linq.XElement xe) {
            // Uses the same type manager that IXMetaData.TypeManager reports, so converted
            // instances resolve child types the same way as loaded ones.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FastDose>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        

        /// <summary>
        /// Default constructor for FastDose
        /// </summary>
        public FastDose() {
        }
        
        /// <summary>
        /// Gets and sets the FasteUkedager element collection.
        /// </summary>
        /// <value>IList of CS.</value>
        public System.Collections.Generic.IList<CS> FasteUkedager {
            get {
                // The first read builds a wrapper bound to this element, so the getter never
                // returns null, even when no FasteUkedager children exist.
                if ((this.FasteUkedagerField == null)) {
                    this.FasteUkedagerField = new XTypedList<CS>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.FasteUkedagerField;
            }
            set {
                // A null assignment only discards the cached wrapper; this code does not touch
                // child elements itself, and the next get builds a fresh wrapper.
                if ((value == null)) {
                    this.FasteUkedagerField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the supplied values.
                    if ((this.FasteUkedagerField == null)) {
                        this.FasteUkedagerField = XTypedList<CS>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        // An existing wrapper has its contents replaced through SetList rather
                        // than being swapped out, so the field keeps pointing at the same list
                        // object.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.FasteUkedagerField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the DagerPa element.
        /// </summary>
        /// <value>Int.</value>
        public System.Nullable<int> DagerPa {
            get {
                // GetElement is called twice: once to map a missing DagerPa to null, and once to
                // parse its text as xs:int. For example, <DagerPa>5</DagerPa> yields 5, and an
                // absent element yields null.
                return GetElement(XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) == null ? (int?)null : FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(GetElement(XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                // Writes with the same xs:int datatype the getter parses with, so a value that is
                // set reads back unchanged.
                SetElement( XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Gets and sets the DagerAv element.
        /// </summary>
        /// <value>Int.</value>
        public System.Nullable<int> DagerAv {
            get {
                // Same lookup-then-parse as DagerPa: an absent DagerAv gives null, otherwise its
                // text is parsed as xs:int.
                return GetElement(XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) == null ? (int?)null : FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(GetElement(XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                SetElement( XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static dictionary itself rather than a copy, so any change to
                // it is seen by every instance.
                return FastDose.localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Qualified name of the element this type stands for, in the same namespace as its
                // children.
                return XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports that the type comes from a schema element.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Same manager instance used by the conversion operator and the FasteUkedager
                // list.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save instance to an XML file.
        /// </summary>
        public void Save(string xmlFile) {
            // Each Save overload writes Untyped, the underlying XElement, so the output reflects
            // whatever the properties have written into it.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to a TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to an XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from an XML file.
        /// </summary>
        public static FastDose Load(string xmlFile) {
            // Each Load and Parse variant is generic over FastDose, so the result is typed without
            // a cast.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FastDose>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from a TextReader.
        /// </summary>
        public static FastDose Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FastDose>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from an XML string.
        /// </summary>
        public static FastDose Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<FastDose>(xml);
        }
        
        /// <summary>
        /// Create and explicit duplicate of this instance.
        /// </summary>
        public override XTypedElement Clone() {
            // Cloning goes through FmTypedServices, and the result comes back typed as
            // XTypedElement.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once; calling it only
        /// from the static constructor ensures that.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(CS));
            localElementDictionary.Add(XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(int));
            localElementDictionary.Add(XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(int));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// The runtime runs this once, before the first use of the type, so the dictionary is
        /// filled before any instance can hand it out.
        /// </summary>
        static FastDose() {
            BuildElementDictionary();
        }
    }
}
