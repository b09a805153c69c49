/*
 * Wraps an M30 entry element as a typed LINQ to XSD object. It adds three children from the
 * forskrivning namespace (Brystprotese, MedForbMatr and Naringsmiddel) to the Id, Tidspunkt and
 * Status it inherits. Each property reads or writes its child directly in the underlying XElement
 * through GetElement or SetElement, so no instance state is kept in fields. The static constructor
 * fills the element map before any metadata is read. The library combines that map with the
 * content model sequence to give children their types and to order them when one is inserted.
 * Instances come from the constructor, the explicit XElement cast or Clone.
 */
using XName = System.Xml.Linq.XName;

namespace FM.Common.DataModel.M30.V2011_01_01 {
    
    
    /// <summary>
    ///  A local type declaration. Object model based on &lt;xs:complexType&gt; element in
    /// M30_2011-01-01.xsd. ///  Local type declaration ///
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
    public class OppfHandelsvare : typeEnkeltoppforingFest, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// This is the class's own map from child name to type. The base class's map is private, so
        /// the inherited Id, Tidspunkt and Status entries must be added here again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Initializes a new instance of the OppfHandelsvare class that can be added as a child to an XML tree.
        /// </summary>
        public OppfHandelsvare() {
        }
        
        /// <summary>
        /// Casts the element to a new OppfHandelsvare instance.
        /// </summary>
        /// <param name="xe">
        /// The XElement to be cast.
        /// </param>
        /// <returns>
        /// Returns the instance of OppfHandelsvare.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static explicit operator OppfHandelsvare(global::System.Xml.Linq.XElement xe) {
            // Wraps the given element as an OppfHandelsvare using the same type manager that
            // TypeManager returns, so casts and metadata resolve child types through one registry.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfHandelsvare>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Gets the Brystprotese element.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2010_04_01.Brystprotese Brystprotese {
            get {
                // The name uses the forskrivning namespace, not the M30 namespace of Id, Tidspunkt
                // and Status. A name in the wrong namespace would not match the child, and the
                // getter would not see it.
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return ((global::FM.Common.DataModel.Forskrivning.V2010_04_01.Brystprotese)(element));
            }
            set {
                // Elements are placed according to the sequence declared in the content model for
                // this class.
                base.SetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Gets the MedForbMatr element.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2010_04_01.MedForbMatr MedForbMatr {
            get {
                // The child element is cast to its typed wrapper on each read; nothing is cached
                // between calls.
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return ((global::FM.Common.DataModel.Forskrivning.V2010_04_01.MedForbMatr)(element));
            }
            set {
                // Writes straight into the XElement. Per the content model sequence, a new child
                // lands after Brystprotese and before Naringsmiddel.
                base.SetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Gets the Naringsmiddel element.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2010_04_01.Naringsmiddel Naringsmiddel {
            get {
                // Naringsmiddel is the last entry in the sequence, so it follows all other
                // children in the serialized XML.
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return ((global::FM.Common.DataModel.Forskrivning.V2010_04_01.Naringsmiddel)(element));
            }
            set {
                base.SetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name sits in the M30 namespace, while three of the children it holds
                // live in the forskrivning namespace.
                return XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reported as LocalElement. This class has no Load, Parse or Save members, so
                // instances are reached through a parent element, a cast or the constructor.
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
        /// An OppfHandelsvare instance.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The generic argument keeps the copy typed as OppfHandelsvare, so the XTypedElement
            // result can be cast back to this class.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfHandelsvare>(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void BuildElementDictionary() {
            // The first three entries repeat the base map, and the last three carry the
            // forskrivning namespace. Dictionary.Add throws on a duplicate key, so this method
            // must run only once, which the static constructor ensures.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::System.DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.Brystprotese));
            localElementDictionary.Add(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.MedForbMatr));
            localElementDictionary.Add(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.Naringsmiddel));
        }

        /// <summary>
        /// Builds a new sequence object on every call instead of caching it in a static field as
        /// the base class does. Its names must stay in step with the keys added in
        /// BuildElementDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The sequence gives the inherited elements first, then the goods elements.
            return new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        static OppfHandelsvare() {
            // The map must exist before BuildElementDictionary adds to it, or the first Add would
            // throw a NullReferenceException. The static constructor runs once per type, before
            // its first use.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }
    }
}
