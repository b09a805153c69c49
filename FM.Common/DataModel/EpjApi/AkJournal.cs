/*
 * Wraps one AkJournal XML element as a typed object on the Xml.Schema.Linq runtime. Its two child
 * elements, Pasienter and MedHistoriskeDoseringer, appear as properties that read and write the
 * underlying XElement. The static constructor fills the shared child-name-to-type dictionary and
 * the sequence content model once per type, and the IXMetaData members hand those, the schema name
 * and the shared type manager to the library. Save, Load, Parse and Clone forward to
 * XTypedServices.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using Xml.Schema.Linq.CodeGen;
using Xml.Schema.Linq.RuntimeHelpers;

namespace FM.Common.DataModel.EpjApi {
    public partial class AkJournal : XTypedElement, IXMetaData {
        /// <summary>
        /// Maps each child element name to the CLR type used for it. Being static, all instances
        /// share it, and BuildElementDictionary fills it from the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets a raw XElement be turned into this type by an explicit cast, with types resolved
        /// through the shared LinqToXsdTypeManager instance.
        /// </summary>
        public static explicit operator AkJournal(XElement xe) {
            return XTypedServices.ToXTypedElement<AkJournal>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static AkJournal() {
            // The dictionary is filled before contentModel is built. Both are ready before any
            // instance or static member is used, because C# runs the static constructor before
            // that first access.
            BuildElementDictionary();
            // Sequence content model: Pasienter is expected before MedHistoriskeDoseringer.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("MedHistoriskeDoseringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public AkJournal() {
        }
        
        public PasientListe Pasienter {
            get {
                return ((PasientListe)(base.GetElement(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public Nullable<bool> MedHistoriskeDoseringer {
            get {
                // Nullable so that a missing child (xe == null) gives null, which is distinct from
                // an explicit false.
                XElement xe = base.GetElement(XName.Get("MedHistoriskeDoseringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((xe == null)) {
                    return default(Nullable<bool>);
                }
                // Parses the text with the built-in xs:boolean datatype, so "true" or "1" gives
                // true and "false" or "0" gives false.
                return XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Writes through the same xs:boolean datatype that the getter reads with, so a
                // value set here reads back the same.
                base.SetElement(XName.Get("MedHistoriskeDoseringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("AkJournal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Reports SchemaOrigin.Element, while AkJournalListe and Utskrift report
        /// SchemaOrigin.Library.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves Untyped, the underlying XElement, so changes made through the properties are what
        /// gets written.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads the file and wraps its root element as AkJournal.
        /// </summary>
        public static AkJournal Load(string xmlFile) {
            return XTypedServices.Load<AkJournal>(xmlFile);
        }
        
        public static AkJournal Load(TextReader xmlFile) {
            return XTypedServices.Load<AkJournal>(xmlFile);
        }
        
        public static AkJournal Parse(string xml) {
            return XTypedServices.Parse<AkJournal>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<AkJournal>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run once; its caller is the
        /// static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientListe));
            localElementDictionary.Add(XName.Get("MedHistoriskeDoseringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
