/*
 * Maps an XML element named LegemidlerIBruk onto a typed LinqToXsd object whose children come in
 * sequence: repeated Rolle, EnkeltoppforingLIB and Allergi elements, then a Merknad string and a
 * Vikar value. The static constructor fills a shared name-to-type dictionary and a sequence
 * content model, which the IXMetaData members hand to the LinqToXsd runtime. The list properties
 * lazily create XTypedList wrappers bound to this element, while the scalar properties read and
 * write child elements through the base class. Load, Parse, Save, Clone and the XElement cast all
 * delegate to FmTypedServices, using the MsgHead type manager.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Collections.Generic;
using Xml.Schema.Linq;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.M251.V2013_10_08 {
    public class LegemidlerIBruk : XTypedElement, IXMetaData {
        /// <summary>
        /// Backing list for the Rolle children; it stays null until the Rolle getter first runs or
        /// the setter assigns a list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Rolle> RolleField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<EnkeltoppforingLIB> EnkeltoppforingLIBField;
        /// <summary>
        /// Backing list for the Allergi children, whose element name lives in the ki/2013-04-25
        /// namespace rather than the m251 namespace used by the other children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> AllergiField;
        
        /// <summary>
        /// Explicit cast that wraps an existing XElement as this type through FmTypedServices,
        /// resolving child types through the MsgHead type manager.
        /// </summary>
        public static explicit operator LegemidlerIBruk(XElement xe) { return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<LegemidlerIBruk>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); }

        /// <summary>
        /// Static field initializers run before this body, so localElementDictionary already exists
        /// when BuildElementDictionary adds to it; the dictionary and the content model are shared
        /// by all instances and are built once.
        /// </summary>
        static LegemidlerIBruk() {
            BuildElementDictionary();
            // The sequence fixes the child order as Rolle, EnkeltoppforingLIB, Allergi, Merknad,
            // Vikar; each XName here must match the one used in the dictionary and the properties,
            // including the differing Allergi namespace.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")),
                            new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))});
        }
        
        public LegemidlerIBruk() {}
        
        public System.Collections.Generic.IList<Rolle> Rolle {
            get {
                // Because of this lazy creation the getter never returns null: reading Rolle on an
                // element with no Rolle children gives an empty list bound to this element.
                if ((this.RolleField == null)) {
                    this.RolleField = new XTypedList<Rolle>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                }
                return this.RolleField;
            }
            set {
                // Assigning null only clears the cached wrapper; the next get builds a new list
                // over the same element name.
                if ((value == null)) {
                    this.RolleField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the given items; once a
                    // wrapper exists, its contents are handed to FmTypedServices.SetList and the
                    // same list instance stays cached.
                    if ((this.RolleField == null)) {
                        this.RolleField = XTypedList<Rolle>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.RolleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same lazy-list and null-reset pattern as Rolle, over the EnkeltoppforingLIB
        /// children.
        /// </summary>
        public System.Collections.Generic.IList<EnkeltoppforingLIB> EnkeltoppforingLIB {
            get {
                if ((this.EnkeltoppforingLIBField == null)) {
                    this.EnkeltoppforingLIBField = new XTypedList<EnkeltoppforingLIB>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                }
                return this.EnkeltoppforingLIBField;
            }
            set {
                if ((value == null)) {
                    this.EnkeltoppforingLIBField = null;
                }
                else {
                    if ((this.EnkeltoppforingLIBField == null)) {
                        this.EnkeltoppforingLIBField = XTypedList<EnkeltoppforingLIB>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.EnkeltoppforingLIBField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the Rolle pattern, but its XName uses the ki/2013-04-25 namespace, so the list
        /// matches only Allergi children in that namespace.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> Allergi {
            get {
                if ((this.AllergiField == null)) {
                    this.AllergiField = new XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                }
                return this.AllergiField;
            }
            set {
                if ((value == null)) {
                    this.AllergiField = null;
                }
                else {
                    if ((this.AllergiField == null)) {
                        this.AllergiField = XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.AllergiField, value);
                    }
                }
            }
        }
        
        public string Merknad {
            get {
                // Reads the Merknad child and parses its content as xs:string through
                // FmTypedServices.ParseValue.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as the Merknad child, typed with the built-in xs:string
                // datatype.
                base.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public CS Vikar {
            get {
                // Fetches the Vikar child from the base class and converts it to CS with a cast.
                return (CS)(base.GetElement(XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")));
            }
            set {
                base.SetElement(XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// This member, the three after it and GetContentModel return only static or constant data,
        /// so every instance reports the same child map, schema name, origin, type manager and
        /// content model.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get { return XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"); }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.Element; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement, so only what is in the XML
        /// tree is saved.
        /// </summary>
        public void Save(string xmlFile) { FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped); }
        public void Save(TextWriter tw) { FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped); }
        public void Save(XmlWriter xmlWriter) { FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped); }
        
        /// <summary>
        /// Load and Parse build a new instance from a file, a reader or XML text through
        /// FmTypedServices.
        /// </summary>
        public static LegemidlerIBruk Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        public static LegemidlerIBruk Load(TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        public static LegemidlerIBruk Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<LegemidlerIBruk>(xml);
        }
        
        /// <summary>
        /// Clone goes through FmTypedServices.CloneXTypedElement instead of a base implementation.
        /// </summary>
        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each child name can be registered only once;
        /// Merknad maps to string because it is read as a simple value.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(Rolle));
            localElementDictionary.Add(XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(EnkeltoppforingLIB));
            localElementDictionary.Add(XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(CS));
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Sender is a plain auto-property: it is in neither the element dictionary nor the content
        /// model, and nothing in this class reads it from or writes it to the XML.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Sender Sender {get; set;}
    }
}
