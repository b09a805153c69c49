/*
 * Wraps an M30 entry element that holds three M30-namespace children in a fixed order: Id,
 * Tidspunkt, then Status. OppfHandelsvare and OppfLegemiddelMerkevare derive from it and declare
 * IXMetaData again, so the explicit metadata members here answer only for instances of this class
 * itself. Id and Tidspunkt are simple values converted through built-in XML Schema datatypes,
 * while Status is a typed CS element cast from its XElement. The static constructor builds the
 * element map and one cached sequence content model, which every instance shares.
 */
using XName = System.Xml.Linq.XName;

namespace FM.Common.DataModel.M30.V2011_01_01 {
    
    
    /// <summary>
    ///  A local type declaration. Object model based on &lt;xs:complexType&gt; element in
    /// M30_2011-01-01.xsd. ///  Local type declaration ///
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
    public class typeEnkeltoppforingFest : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Private, so derived classes cannot add to it. Each of them keeps a separate map that
        /// repeats these three entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Built once in the static constructor and shared by all instances. GetContentModel hands
        /// out this same object on every call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the typeEnkeltoppforingFest class that can be added as a child to an XML tree.
        /// </summary>
        public typeEnkeltoppforingFest() {
        }
        
        /// <summary>
        /// Casts the element to a new typeEnkeltoppforingFest instance.
        /// </summary>
        /// <param name="xe">
        /// The XElement to be cast.
        /// </param>
        /// <returns>
        /// Returns the instance of typeEnkeltoppforingFest.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static explicit operator typeEnkeltoppforingFest(global::System.Xml.Linq.XElement xe) {
            // Wraps the element through the shared type manager, which is the same object
            // TypeManager reports.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<typeEnkeltoppforingFest>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Gets or sets the value of the Id element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Id {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                // Converts the text with the built-in xs:ID datatype. The setter writes with that
                // same datatype, so reading and writing agree.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                // Writes the value into the Id child; the sequence keeps Id first among the
                // children.
                base.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Tidspunkt element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Tidspunkt {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                // Tidspunkt is a DateTime value type, converted from text with the xs:dateTime
                // datatype. The setter uses that datatype too.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // Stores the DateTime as xs:dateTime text. Derived classes read this back through
                // FestDate.
                base.SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Gets the Status element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::FM.Common.DataModel.Stds.CS Status {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                // Status is a complex CS element, so it is cast to its typed wrapper instead of
                // being parsed as a simple value.
                return ((global::FM.Common.DataModel.Stds.CS)(element));
            }
            set {
                // Stores the CS element as a child; the content model puts it after Tidspunkt.
                base.SetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static map. Derived classes answer this member from their own
                // maps because they declare the interface again.
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name and all three children share the M30 namespace.
                return XName.Get("typeEnkeltoppforingFest", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // LocalElement origin. Like its derived classes, this class offers no Load, Parse
                // or Save.
                return global::Xml.Schema.Linq.SchemaOrigin.LocalElement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates a new copy of the instance.
        /// </summary>
        /// <returns>
        /// An typeEnkeltoppforingFest instance.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The generic argument makes the copy a typeEnkeltoppforingFest, even when Clone is
            // called on an instance of this exact class through a base reference.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<typeEnkeltoppforingFest>(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void BuildElementDictionary() {
            // Three unique keys. Dictionary.Add throws on a repeated name, so this method runs
            // only from the static constructor.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
        }

        /// <summary>
        /// Returns the cached static sequence unchanged. Both derived classes shown build their own
        /// sequence instead of using this one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // OppfHandelsvare and OppfLegemiddelMerkevare return their own sequence; the other
            // derived classes return the default entity.
            return contentModel;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        static typeEnkeltoppforingFest() {
            // The map must be created first, because BuildElementDictionary adds to it and would
            // throw a NullReferenceException on a null map.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The content model is built after the map. Its three names match the map keys in the
            // same Id, Tidspunkt, Status order.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
    }
}
