/*
 * Typed LinqToXsd wrapper around a Sporsmal element in the m251 2013-10-08 namespace, whose
 * children are Kode, Merknad, Tidspunkt, Stiller, Mottaker and a nested Svar. Each property reads
 * or writes its child element through GetElement and SetElement, and simple values pass through
 * the built-in xs:string or xs:dateTime datatype. Static constructors build the name-to-type map
 * and the sequence content model, both for Sporsmal and for the nested SvarLocalType, and the
 * library reads them through IXMetaData. Two implicit conversions copy a Sporsmal from the M25 and
 * M252 models field by field, rebuilding Svar as a SvarLocalType. Loading, saving, parsing and
 * cloning delegate to FmTypedServices.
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

    public class Sporsmal : XTypedElement, IXMetaData {
        
        /// <summary>
        /// The nested SvarLocalType also uses this constant, so Svar's Kode and Merknad are looked
        /// up in the same namespace as Sporsmal's own children.
        /// </summary>
        private const string SchemaNamespace = "http://www.kith.no/xmlstds/eresept/m251/2013-10-08";
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Sporsmal using the MsgHead 2006-05-24 type manager,
        /// which TypeManager also returns.
        /// </summary>
        public static explicit operator Sporsmal(XElement xe) {
            return FmTypedServices.ToXTypedElement<Sporsmal>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Sporsmal() {
            // The dictionary must be created before BuildElementDictionary fills it, and the
            // content model is then built once for the type.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Kode", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("Merknad", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("Tidspunkt", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("Stiller", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("Mottaker", SchemaNamespace)),
                new NamedContentModelEntity(XName.Get("Svar", SchemaNamespace)));
        }
        
        public Sporsmal() {
        }
        
        public FM.Common.DataModel.Stds.CV Kode {
            get {
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Kode", SchemaNamespace));
            }
            set {
                SetElement(XName.Get("Kode", SchemaNamespace), value);
            }
        }
        
        public string Merknad {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", SchemaNamespace)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Merknad", SchemaNamespace), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Because the property is value-typed, the getter returns a DateTime and never null. The
        /// text is parsed with the built-in xs:dateTime datatype, and the setter writes it back
        /// through the same datatype.
        /// </summary>
        public System.DateTime Tidspunkt {
            get {
                return FmTypedServices.ParseValue<System.DateTime>(GetElement(XName.Get("Tidspunkt", SchemaNamespace)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                SetElement(XName.Get("Tidspunkt", SchemaNamespace), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
        
        public string Stiller {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Stiller", SchemaNamespace)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Stiller", SchemaNamespace), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string Mottaker {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Mottaker", SchemaNamespace)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Mottaker", SchemaNamespace), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Casts whatever GetElement returns for the Svar name to the nested SvarLocalType.
        /// </summary>
        public SvarLocalType Svar {
            get {
                return (SvarLocalType)GetElement(XName.Get("Svar", SchemaNamespace));
            }
            set {
                SetElement(XName.Get("Svar", SchemaNamespace), value);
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
                return XName.Get("Sporsmal", SchemaNamespace);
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
        
        public static Sporsmal Load(string xmlFile) {
            return FmTypedServices.Load<Sporsmal>(xmlFile);
        }
        
        public static Sporsmal Load(TextReader xmlFile) {
            return FmTypedServices.Load<Sporsmal>(xmlFile);
        }
        
        public static Sporsmal Parse(string xml) {
            return FmTypedServices.Parse<Sporsmal>(xml);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Sporsmal>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key; the six names registered here are the same six
        /// that the content model lists.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Kode", SchemaNamespace), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Merknad", SchemaNamespace), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", SchemaNamespace), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Stiller", SchemaNamespace), typeof(string));
            localElementDictionary.Add(XName.Get("Mottaker", SchemaNamespace), typeof(string));
            localElementDictionary.Add(XName.Get("Svar", SchemaNamespace), typeof(SvarLocalType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Copies an M25 Sporsmal into this m251 type. The (object) casts force a plain reference
        /// null check, so no == overload on the source types is used. A null source gives null, and
        /// a null Svar gives a null Svar. Otherwise a new SvarLocalType receives the source Svar's
        /// Kode and Merknad. Because the conversion is implicit, it runs on plain assignment of an
        /// M25 Sporsmal to a variable of this type.
        /// </summary>
        public static implicit operator Sporsmal(M25.V2013_10_08.Sporsmal sporsmal)
        {
            return (object)sporsmal == null
                       ? null
                       : new Sporsmal
                             {
                                 Kode = sporsmal.Kode, 
                                 Merknad = sporsmal.Merknad, 
                                 Tidspunkt = sporsmal.Tidspunkt, 
                                 Stiller = sporsmal.Stiller, 
                                 Mottaker = sporsmal.Mottaker, 
                                 Svar = (object)sporsmal.Svar == null
                                            ? null
                                            : new SvarLocalType
                                                  {
                                                      Kode = sporsmal.Svar.Kode, 
                                                      Merknad = sporsmal.Svar.Merknad
                                                  }
                             };
        }

        /// <summary>
        /// Performs the same field-for-field copy as the M25 conversion, including the null
        /// handling for the source and for Svar, but for a Sporsmal from the M252 model.
        /// </summary>
        public static implicit operator Sporsmal(M252.V2013_10_08.Sporsmal sporsmal)
        {
            return (object)sporsmal == null
                       ? null
                       : new Sporsmal
                             {
                                 Kode = sporsmal.Kode,
                                 Merknad = sporsmal.Merknad,
                                 Tidspunkt = sporsmal.Tidspunkt,
                                 Stiller = sporsmal.Stiller,
                                 Mottaker = sporsmal.Mottaker,
                                 Svar = (object)sporsmal.Svar == null
                                            ? null
                                            : new SvarLocalType
                                            {
                                                Kode = sporsmal.Svar.Kode,
                                                Merknad = sporsmal.Svar.Merknad
                                            }
                             };
        }
        
        /// <summary>
        /// Typed wrapper for the Svar child, holding only Kode and Merknad in sequence. It has
        /// Clone but no Save, Load or Parse of its own, so it is read and written through its
        /// enclosing Sporsmal.
        /// </summary>
        public class SvarLocalType : XTypedElement, IXMetaData {
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Wraps an XElement as a SvarLocalType with the same MsgHead type manager the outer
            /// class uses.
            /// </summary>
            public static explicit operator SvarLocalType(XElement xe) {
                return FmTypedServices.ToXTypedElement<SvarLocalType>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Follows the same order as the outer static constructor: create the map, fill it,
            /// then build the two-item sequence.
            /// </summary>
            static SvarLocalType() {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Kode", SchemaNamespace)),
                    new NamedContentModelEntity(XName.Get("Merknad", SchemaNamespace)));
            }
            
            public SvarLocalType() {
            }
            
            public FM.Common.DataModel.Stds.CV Kode {
                get {
                    return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Kode", SchemaNamespace));
                }
                set {
                    SetElement(XName.Get("Kode", SchemaNamespace), value);
                }
            }
            
            public string Merknad {
                get {
                    return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", SchemaNamespace)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    SetElement(XName.Get("Merknad", SchemaNamespace), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
                    // Uses the outer class's SchemaNamespace constant, which the nested class can
                    // read because it is declared inside Sporsmal.
                    return XName.Get("Svar", SchemaNamespace);
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                // Marks Svar as a local element of Sporsmal, unlike the Element origin that
                // Sporsmal reports for itself.
                get {
                    return SchemaOrigin.LocalElement;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone() {
                return FmTypedServices.CloneXTypedElement<SvarLocalType>(this);
            }
            
            /// <summary>
            /// These two names match the two entries in this type's content model, and Add would
            /// throw if either were registered twice.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Kode", SchemaNamespace), typeof(FM.Common.DataModel.Stds.CV));
                localElementDictionary.Add(XName.Get("Merknad", SchemaNamespace), typeof(string));
            }
            
            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
