/*
 * Typed wrapper, built on LinqToXsd's XTypedElement, around an Organisasjon element in the m251
 * 2013-10-08 namespace. It exposes the four children HerId, Inst, Dept and InstitusjonsID as
 * properties, and each property reads or writes the underlying XML through GetElement and
 * SetElement. A static constructor builds the shared name-to-type map and the sequence content
 * model once per type, and the IXMetaData members hand both to the library. Loading, parsing,
 * saving, cloning and the XElement cast all delegate to FmTypedServices. Two extra constructors
 * fill an instance from an M1 Organisasjon or from a PloUnit.
 */
namespace FM.Common.DataModel.M251.V2013_10_08
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using global::Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;

    public class Organisasjon : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Every XName in this class is built from this namespace, so the element names match only
        /// XML that uses it.
        /// </summary>
        private const string SchemaNamespace = "http://www.kith.no/xmlstds/eresept/m251/2013-10-08";
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as an Organisasjon using the MsgHead 2006-05-24 type manager,
        /// which is the same one the TypeManager property reports.
        /// </summary>
        public static explicit operator Organisasjon(XElement xe) {
            return FmTypedServices.ToXTypedElement<Organisasjon>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Organisasjon() {
            // The dictionary has to exist before BuildElementDictionary adds to it, and a static
            // constructor runs both steps once, before the type is first used.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("HerId", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("Inst", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("Dept", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("InstitusjonsID", SchemaNamespace)));
        }
        
        public Organisasjon() {
        }
        
        public FM.Common.DataModel.Felleskomponent.V1.Ident HerId {
            get {
                return (FM.Common.DataModel.Felleskomponent.V1.Ident)GetElement(XName.Get("HerId", SchemaNamespace));
            }
            set {
                SetElement(XName.Get("HerId", SchemaNamespace), value);
            }
        }
        
        public string Inst {
            get {
                // Reads the Inst child's text through the built-in xs:string datatype, and the
                // setter writes it back through the same datatype; Dept works the same way.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Inst", SchemaNamespace)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Inst", SchemaNamespace), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string Dept {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Dept", SchemaNamespace)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Dept", SchemaNamespace), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CV InstitusjonsID {
            get {
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("InstitusjonsID", SchemaNamespace));
            }
            set {
                SetElement(XName.Get("InstitusjonsID", SchemaNamespace), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Organisasjon", SchemaNamespace);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static Organisasjon Load(string xmlFile) {
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Load(TextReader xmlFile) {
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Parse(string xml) {
            return FmTypedServices.Parse<Organisasjon>(xml);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Organisasjon>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each name can be registered only once; the
        /// four names here are the same four listed in the content model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("HerId", SchemaNamespace), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("Inst", SchemaNamespace), typeof(string));
            localElementDictionary.Add(XName.Get("Dept", SchemaNamespace), typeof(string));
            localElementDictionary.Add(XName.Get("InstitusjonsID", SchemaNamespace), typeof(FM.Common.DataModel.Stds.CV));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Copies the four child values from an M1 Organisasjon through this class's setters, so
        /// they are written under m251 element names; a null argument throws on the first property
        /// access.
        /// </summary>
        public Organisasjon(M1.V2013_10_08.Organisasjon organisasjon)
        {
            Dept = organisasjon.Dept;
            HerId = organisasjon.HerId;
            Inst = organisasjon.Inst;
            InstitusjonsID = organisasjon.InstitusjonsID;
        }

        /// <summary>
        /// Fills only HerId and Inst and leaves Dept and InstitusjonsID unset. HerId becomes an
        /// Ident built from the unit's HerId, with the Her organization id type cast to CV as its
        /// coding. Inst takes the unit's Name.
        /// </summary>
        public Organisasjon(PloUnit ploUnit)
        {
            HerId = new FM.Common.DataModel.Felleskomponent.V1.Ident(ploUnit.HerId, (FM.Common.DataModel.Stds.CV)CodingSystems.IdTypesForOrganizations.Her);
            Inst = ploUnit.Name;
        }
    }
}
