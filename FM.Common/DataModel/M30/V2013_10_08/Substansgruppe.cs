/*
 * Wraps an m30 2013-10-08 element holding a Navn string followed by repeated Substans children,
 * and converts from the DEPRECATED V2011_01_01 class of the same name. The repeated children are
 * exposed through a lazily created XTypedList cached per instance, while Navn is read and written
 * directly as xs:string on the underlying XElement. The static constructor fills the shared
 * name-to-type map and the sequence content model that IXMetaData reports, and TypeOrigin reports
 * Element rather than Xsd. The System.Linq import serves the Select and ToList calls in the
 * conversion constructor.
 */
using System.Linq;

namespace FM.Common.DataModel.M30.V2013_10_08
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "4.0.30319.146")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public partial class Substansgruppe : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Cached list view over the Substans children. It stays null until the getter first runs,
        /// and returns to null when the setter is given null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Substans> SubstansField;
        
        /// <summary>
        /// Shared map of the two child names to their CLR types, filled once by the static
        /// constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of Navn then Substans, returned unchanged by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Substansgruppe via FmTypedServices, with the same type
        /// manager instance that TypeManager returns.
        /// </summary>
        public static explicit operator Substansgruppe(global::System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Substansgruppe>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Substansgruppe()
        {
            // Created before BuildElementDictionary because that method only adds to it.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Navn precedes Substans in this sequence. When a child is added, keep this list, the
            // dictionary and the property's XName in step.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Declared explicitly because the conversion constructor below would otherwise remove the
        /// implicit parameterless constructor.
        /// </summary>
        public Substansgruppe()
        {
        }
        
        public string Navn
        {
            get
            {
                // Navn is converted with the built-in xs:string datatype, matching the datatype
                // the setter writes with.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public global::System.Collections.Generic.IList<Substans> Substans
        {
            get
            {
                // Built on first access and bound to this element and the Substans name, so later
                // gets return the same list object.
                if ((this.SubstansField == null))
                {
                    this.SubstansField = new global::Xml.Schema.Linq.XTypedList<Substans>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.SubstansField;
            }
            set
            {
                // A null value only clears the cached field. The next get builds a fresh list for
                // the same element name.
                if ((value == null))
                {
                    this.SubstansField = null;
                }
                else
                {
                    // With no cached list yet, Initialize builds one from the given items.
                    // Otherwise the existing list object is kept and FmTypedServices.SetList
                    // receives the new items.
                    if ((this.SubstansField == null))
                    {
                        this.SubstansField = global::Xml.Schema.Linq.XTypedList<Substans>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else
                    {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.SubstansField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // The element's own qualified name in the m30 namespace.
                return global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports Element as the schema origin rather than Xsd.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the untyped XElement behind this object through
        /// FmTypedServices.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse return a Substansgruppe read from a file path, a TextReader or an XML
        /// string.
        /// </summary>
        public static Substansgruppe Load(string xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Substansgruppe>(xmlFile);
        }
        
        public static Substansgruppe Load(global::System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Substansgruppe>(xmlFile);
        }
        
        public static Substansgruppe Parse(string xml)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Substansgruppe>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Produces a copy through FmTypedServices rather than the base class implementation.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each name may be added only once, since Dictionary.Add throws on a duplicate key. The
        /// types listed, string and Substans, must match what the properties return.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Substans));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        public Substansgruppe(DataModel.M30.DEPRECATED.V2011_01_01.Substansgruppe substansgruppe)
        {
            // The argument must not be null, since its members are read without a check.
            this.Navn = substansgruppe.Navn;
            // Builds a new Substans from each older Substans in order, collects them into a List
            // and assigns it through the setter. Because the field is still null in a fresh
            // instance, the setter takes the Initialize branch. For example, an older group with
            // two entries gives two Substans children in the same order.
            this.Substans = substansgruppe.Substans.Select(x => new Substans(x)).ToList();
        }

        public static implicit operator Substansgruppe(DataModel.M30.DEPRECATED.V2011_01_01.Substansgruppe substansgruppe)
        {
            // Null-safe entry point for the conversion: null in gives null out, and anything else
            // goes through the constructor above.
            return substansgruppe != null ? new Substansgruppe(substansgruppe) : null;
        }
    }
}
