/*
 * Gives typed access to an XML element whose children are Id, Diagnosekode, Bruksomrade and a
 * repeated Behandling list, in that order. Its static setup, typed accessors, IXMetaData members
 * and Load, Parse and Save helpers follow the same pattern as Behandling and use the same MsgHead
 * type manager. Its list holds Behandling objects from the neighbouring file. The implicit cast
 * from the deprecated Diagnose calls Behandling's conversion constructor for each entry, which in
 * turn converts each Legemiddelforslag, so one cast converts the whole nested tree.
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
    
    
    public class Diagnose : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Behandling> BehandlingField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Diagnose through FmTypedServices with the MsgHead type
        /// manager.
        /// </summary>
        public static explicit operator Diagnose(XElement xe) {
            return FmTypedServices.ToXTypedElement<Diagnose>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary first, because BuildElementDictionary adds to it.
        /// </summary>
        static Diagnose() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Diagnose() {
        }
        
        public string Id {
            get {
                // Id is parsed with the built-in xs:ID datatype rather than xs:string, so its text
                // follows ID rules instead of plain string rules.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id))).Datatype);
            }
            set {
                SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id))).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CV Diagnosekode {
            get {
                // Diagnosekode is a complex typed child, so the getter casts the element to CV
                // instead of parsing a simple value.
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                // No datatype is passed here, unlike the string setters, because the value is a
                // typed element rather than simple text.
                SetElement(XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public string Bruksomrade {
            get {
                // Bruksomrade is read as plain xs:string text, the same way as Beskrivelse in
                // Behandling.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElement(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        public IList<Behandling> Behandling {
            get {
                // Binds a new list to this element and the Behandling name, so list edits act on
                // this element's Behandling children.
                if ((this.BehandlingField == null)) {
                    this.BehandlingField = new XTypedList<Behandling>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.BehandlingField;
            }
            set {
                // Null clears only the cached list. A later get binds a new list to this element.
                if ((value == null)) {
                    this.BehandlingField = null;
                }
                else {
                    // With no cached list, Initialize builds one from value. Otherwise value is
                    // passed to FmTypedServices.SetList on the existing list.
                    if ((this.BehandlingField == null)) {
                        this.BehandlingField = XTypedList<Behandling>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FmTypedServices.SetList(this.BehandlingField, value);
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
                return XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
        /// Each Save overload writes the underlying untyped element.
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
        /// Static factories build a Diagnose from a file path, a TextReader or an XML string.
        /// </summary>
        public static Diagnose Load(string xmlFile) {
            return FmTypedServices.Load<Diagnose>(xmlFile);
        }
        
        public static Diagnose Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Diagnose>(xmlFile);
        }
        
        public static Diagnose Parse(string xml) {
            return FmTypedServices.Parse<Diagnose>(xml);
        }

        /// <summary>
        /// Returns the copy typed as XTypedElement, so callers cast it back to Diagnose.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Diagnose>(this);
        }
        
        /// <summary>
        /// Four keys, one per child in the content model. A repeated name would make Add throw
        /// during static construction.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Behandling));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// The object initializer runs the setters in the order written: Id, Diagnosekode,
        /// Bruksomrade, then Behandling. Each old Behandling becomes a new one through its
        /// conversion constructor. For example, an old diagnosis with two treatments of three
        /// proposals each yields two new Behandling children holding three Legemiddelforslag each.
        /// </summary>
        public static implicit operator Diagnose(DEPRECATED.V2011_01_01.Diagnose diagnose) {
            if (diagnose != null) {
                return new Diagnose {
                    Id = diagnose.Id,
                    Diagnosekode = diagnose.Diagnosekode,
                    Bruksomrade = diagnose.Bruksomrade,
                    Behandling = diagnose.Behandling.Select(x=>new Behandling(x)).ToList()
                };
            }
            // A null source gives null instead of an empty Diagnose.
            return null;
        }
    }
}
