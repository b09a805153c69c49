/*
 * Wraps an XML element in a fixed namespace as a typed object with a date-time Tidspunkt, a coded
 * Arsak and a text Merknad. Tidspunkt and Merknad are converted through built-in XML Schema
 * datatypes on every get and set, while Arsak is returned as a typed CS element. The static
 * constructor fills a name-to-type dictionary and a sequence content model, both read by the type
 * manager through the IXMetaData members. File, reader and string input and output, and cloning,
 * pass straight to FmTypedServices.
 */
namespace FM.Common.DataModel.M251.V2013_10_08 { 
    using System.Xml.Linq;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    public class Seponering : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Holds the declared child order Tidspunkt, Arsak, Merknad; built once in the static
        /// constructor and returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement through the MsgHead type manager, the same one
        /// IXMetaData.TypeManager reports.
        /// </summary>
        public static explicit operator Seponering(XElement xe) {
            return FmTypedServices.ToXTypedElement<Seponering>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Seponering() {
            // The dictionary is created before BuildElementDictionary adds to it, otherwise the
            // first Add would throw.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Three named entries in a sequence declare the child order; reordering them changes
            // the order this metadata reports for Tidspunkt, Arsak and Merknad.
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))});
        }
        
        public Seponering() {
        }
        
        /// <summary>
        /// Element text is converted with the built-in xs:dateTime datatype in both directions, so
        /// getter and setter share one lexical form.
        /// </summary>
        public System.DateTime Tidspunkt {
            get {
                return FmTypedServices.ParseValue<System.DateTime>(GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Returned by casting the child to the typed CS element rather than parsing text, which is
        /// why the dictionary maps Arsak to a class.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Arsak {
            get {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Uses the built-in xs:string datatype in both directions.
        /// </summary>
        public string Merknad {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.LinqToXsd;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the untyped XElement that underlies this instance.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped); 
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build a new instance from a file path, a reader or an XML string through
        /// FmTypedServices.
        /// </summary>
        public static Seponering Load(string xmlFile) {
            return FmTypedServices.Load<Seponering>(xmlFile);
        }

        public static Seponering Load(TextReader xmlFile) {
            return FmTypedServices.Load<Seponering>(xmlFile);
        }
        
        public static Seponering Parse(string xml) {
            return FmTypedServices.Parse<Seponering>(xml);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Seponering>(this);
        }
        
        private static void BuildElementDictionary() {
            // Tidspunkt and Merknad map to System.DateTime and string rather than element classes,
            // matching their simple-typed properties; a duplicate key here would throw during type
            // initialisation.
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(string));
        }
        
        /// <summary>
        /// Returns the sequence model built in the static constructor instead of
        /// ContentModelEntity.Default.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
