/*
 * Gives typed access to an XML element whose children are a Beskrivelse string followed by a
 * repeated Legemiddelforslag list. The static constructor fills a shared element dictionary and
 * content model, and the IXMetaData members hand these to the LINQ to XSD runtime. Property
 * getters and setters read and write child elements on the underlying element. Load, Parse, Save
 * and the XElement cast go through FmTypedServices with the MsgHead type manager. A constructor
 * and an implicit cast rebuild an instance from the deprecated model.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    using VALMEBEX = global::FM;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Linq;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System.Diagnostics;
    
    
    public class Behandling : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Legemiddelforslag> LegemiddelforslagField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as a Behandling through FmTypedServices. It uses the same
        /// MsgHead type manager that TypeManager reports.
        /// </summary>
        public static explicit operator Behandling(XElement xe) {
            return FmTypedServices.ToXTypedElement<Behandling>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, or the first Add
        /// would throw NullReferenceException. The runtime runs this once, before the class is
        /// first used.
        /// </summary>
        static Behandling() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Behandling() {
        }
        
        public string Beskrivelse {
            get {
                // Finds the Beskrivelse child and parses its value with the built-in xs:string
                // datatype.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                // Writes the Beskrivelse child through SetElement with the same xs:string datatype
                // the getter parses with.
                SetElement(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        public IList<Legemiddelforslag> Legemiddelforslag {
            get {
                // Binds a new list to this element and the Legemiddelforslag name, so changes to
                // the returned list act on this element's children.
                if ((this.LegemiddelforslagField == null)) {
                    this.LegemiddelforslagField = new XTypedList<Legemiddelforslag>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.LegemiddelforslagField;
            }
            set {
                // Null drops only the cached list. The next get binds a fresh list to this
                // element.
                if ((value == null)) {
                    this.LegemiddelforslagField = null;
                }
                else {
                    // With no cached list, Initialize builds one from value. Otherwise value is
                    // passed to FmTypedServices.SetList on the existing list.
                    if ((this.LegemiddelforslagField == null)) {
                        this.LegemiddelforslagField = XTypedList<Legemiddelforslag>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FmTypedServices.SetList(this.LegemiddelforslagField, value);
                    }
                }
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
                return XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// The Save overloads write Untyped, the underlying XElement, to a file path, a TextWriter
        /// or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Load and Parse build a Behandling from a file path, a TextReader or an XML string.
        /// </summary>
        public static Behandling Load(string xmlFile) {
            return FmTypedServices.Load<Behandling>(xmlFile);
        }
        
        public static Behandling Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Behandling>(xmlFile);
        }
        
        public static Behandling Parse(string xml) {
            return FmTypedServices.Parse<Behandling>(xml);
        }

        /// <summary>
        /// The result is typed as XTypedElement, so callers cast it back to Behandling.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Behandling>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each child name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Legemiddelforslag));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Copies Beskrivelse, then converts each old Legemiddelforslag with its conversion
        /// constructor into a new List that the setter binds to this element. For example, an old
        /// entry holding three proposals yields three new Legemiddelforslag children.
        /// </summary>
        public Behandling(DEPRECATED.V2011_01_01.Behandling behandling) {
            this.Beskrivelse = behandling.Beskrivelse;
            this.Legemiddelforslag = behandling.Legemiddelforslag.Select(x => new Legemiddelforslag(x)).ToList();
        }

        /// <summary>
        /// Null maps to null, so optional old values convert without a check. Any other value goes
        /// through the conversion constructor above.
        /// </summary>
        public static implicit operator Behandling(DEPRECATED.V2011_01_01.Behandling behandling) {
            if (behandling != null) {
                return new Behandling(behandling);
            }
            return null;
        }
    }
}
