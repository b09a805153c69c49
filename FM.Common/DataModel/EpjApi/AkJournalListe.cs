/*
 * Typed wrapper for the AkJournalListe element, which pairs a Pasienter list with a
 * NesteInrKontroll child and two string options, ListeType and Sortering. Each of those two
 * strings is checked against its own schema simple type when set. As in AkJournal, the static
 * constructor builds the shared name-to-type dictionary and a sequence content model once, and the
 * IXMetaData members expose both to the Xml.Schema.Linq runtime. The properties read and write
 * child elements of the underlying XElement, and Save, Load, Parse and Clone forward to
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
    public partial class AkJournalListe : XTypedElement, IXMetaData {
        /// <summary>
        /// Shared map from child element name to CLR type, filled by BuildElementDictionary from
        /// the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets a raw XElement be cast to this type, with types resolved through the shared
        /// LinqToXsdTypeManager instance.
        /// </summary>
        public static explicit operator AkJournalListe(XElement xe) {
            return XTypedServices.ToXTypedElement<AkJournalListe>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static AkJournalListe() {
            // Fills the dictionary before the content model is built. C# runs this before first
            // use of the type, so both are ready for every instance.
            BuildElementDictionary();
            // Sequence order is Pasienter, ListeType, Sortering, NesteInrKontroll. GetContentModel
            // hands this model to the runtime.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("ListeType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("NesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public AkJournalListe() {
        }
        
        public PasientListe Pasienter {
            get {
                return ((PasientListe)(base.GetElement(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public string ListeType {
            get {
                // Reads the child's text as plain xs:string; only the setter brings in the
                // ListeType simple type.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ListeType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // The fully qualified name is needed because, inside this class, the simple name
                // ListeType binds to this property rather than to the ListeType type. The value is
                // validated against that type's TypeDefinition before it is set.
                base.SetElementWithValidation(XName.Get("ListeType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, "ListeType", FM.Common.DataModel.EpjApi.ListeType.TypeDefinition);
            }
        }
        
        public string Sortering {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Same pattern as ListeType: qualifying Sortering.TypeDefinition with the
                // namespace avoids binding to this property, and the value is validated against
                // that simple type.
                base.SetElementWithValidation(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, "Sortering", FM.Common.DataModel.EpjApi.Sortering.TypeDefinition);
            }
        }
        
        /// <summary>
        /// C# allows a property to share its type's name, so NesteInrKontroll in the cast below
        /// still refers to the type.
        /// </summary>
        public NesteInrKontroll NesteInrKontroll {
            get {
                return ((NesteInrKontroll)(base.GetElement(XName.Get("NesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("NesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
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
                return XName.Get("AkJournalListe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports SchemaOrigin.Library, where AkJournal reports SchemaOrigin.Element.
                return SchemaOrigin.Library;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves Untyped, the underlying XElement, so property changes made before this call are
        /// written out.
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
        /// Loads the file and wraps its root element as AkJournalListe.
        /// </summary>
        public static AkJournalListe Load(string xmlFile) {
            return XTypedServices.Load<AkJournalListe>(xmlFile);
        }
        
        public static AkJournalListe Load(TextReader xmlFile) {
            return XTypedServices.Load<AkJournalListe>(xmlFile);
        }
        
        public static AkJournalListe Parse(string xml) {
            return XTypedServices.Parse<AkJournalListe>(xml);
        }
        
        /// <summary>
        /// Clones through XTypedServices, with the result typed as AkJournalListe.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<AkJournalListe>(this);
        }
        
        /// <summary>
        /// Records string rather than the simple types for ListeType and Sortering, matching the
        /// string properties. A repeated key would make Dictionary.Add throw, so this runs once
        /// from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientListe));
            localElementDictionary.Add(XName.Get("ListeType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("NesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(NesteInrKontroll));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
