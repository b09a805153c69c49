/*
 * Gives typed LINQ to XSD access to a KatLegemiddelpakning element whose content is a sequence of
 * OppfLegemiddelpakning children. Per-type metadata is built once in the static constructor and
 * handed to the framework through the explicit IXMetaData members: a child-name map, a one-entry
 * sequence content model, the schema name and a ToolCreated origin. Instances come from the
 * parameterless constructor, from Load or Parse, or from the explicit conversion of an XElement.
 * The list property then exposes the children lazily, and the Save overloads write the element
 * out.
 */
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    public class KatLegemiddelpakning : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OppfLegemiddelpakning> OppfLegemiddelpakningField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator KatLegemiddelpakning(System.Xml.Linq.XElement xe)
        {
            // Wraps a given XElement as this type using the type manager from the M1 V2010_05_01
            // namespace, the same one the list and the TypeManager property use.
            return XTypedServices.ToXTypedElement<KatLegemiddelpakning>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static KatLegemiddelpakning()
        {
            // Order matters: BuildElementDictionary calls Add on this field, which would throw if
            // the dictionary were not created first.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public KatLegemiddelpakning()
        {
        }
        
        public System.Collections.Generic.IList<OppfLegemiddelpakning> OppfLegemiddelpakning
        {
            get
            {
                // Lazy creation means reading an element with zero OppfLegemiddelpakning children
                // yields an empty list, never null.
                if ((OppfLegemiddelpakningField == null))
                {
                    OppfLegemiddelpakningField = new XTypedList<OppfLegemiddelpakning>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfLegemiddelpakningField;
            }
            set
            {
                // Clearing only the cached field leaves the XML children in place; the following
                // read rebuilds the wrapper from them.
                if ((value == null))
                {
                    OppfLegemiddelpakningField = null;
                    return;
                }
                if ((OppfLegemiddelpakningField == null))
                {
                    // First assignment with no wrapper yet: Initialize builds one seeded with the
                    // items in value.
                    OppfLegemiddelpakningField = XTypedList<OppfLegemiddelpakning>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // Existing wrapper: its contents are replaced by value, so setting three items
                // over a list of two leaves three.
                XTypedServices.SetList<OppfLegemiddelpakning>(this.OppfLegemiddelpakningField, value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // ToolCreated, unlike the Element origin reported by KatLegemiddelVirkestoff and
                // KatVirkestoff.
                return SchemaOrigin.ToolCreated;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static KatLegemiddelpakning Load(string xmlFile)
        {
            // Load and Parse pass this type as the generic argument, so the result needs no cast.
            return XTypedServices.Load<KatLegemiddelpakning>(xmlFile);
        }
        
        public static KatLegemiddelpakning Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatLegemiddelpakning>(xmlFile);
        }
        
        public static KatLegemiddelpakning Parse(string xml)
        {
            return XTypedServices.Parse<KatLegemiddelpakning>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Delegated to XTypedServices with this type as the target, so the returned
            // XTypedElement can be cast back to KatLegemiddelpakning.
            return XTypedServices.CloneXTypedElement<KatLegemiddelpakning>(this);
        }

        private static void BuildElementDictionary()
        {
            // Runs once per type from the static constructor; Dictionary.Add would throw on a
            // repeated key.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfLegemiddelpakning));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
