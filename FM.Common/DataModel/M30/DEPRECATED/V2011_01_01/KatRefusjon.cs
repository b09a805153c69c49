/*
 * Gives typed access, through LINQ to XSD, to a KatRefusjon element containing a sequence of
 * OppfRefusjon children. The static constructor prepares metadata once for the whole type: a
 * child-name-to-type map and a one-entry sequence content model. The framework queries that
 * metadata through the explicit IXMetaData members, which also report the schema name, a
 * ToolCreated origin and the shared type manager. The OppfRefusjon property wraps the children
 * lazily. Load, Parse and the explicit XElement conversion create instances, and the Save
 * overloads serialize the underlying element.
 */
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    public class KatRefusjon : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OppfRefusjon> OppfRefusjonField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator KatRefusjon(System.Xml.Linq.XElement xe)
        {
            // Lets an XElement from elsewhere be cast to KatRefusjon, using the type manager
            // shared by every member of this class.
            return XTypedServices.ToXTypedElement<KatRefusjon>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static KatRefusjon()
        {
            // Created before BuildElementDictionary runs, because that method adds to it and would
            // otherwise hit a null field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public KatRefusjon()
        {
        }
        
        public System.Collections.Generic.IList<OppfRefusjon> OppfRefusjon
        {
            get
            {
                // Built on first read, so a KatRefusjon with no OppfRefusjon children returns an
                // empty list instead of null.
                if ((OppfRefusjonField == null))
                {
                    OppfRefusjonField = new XTypedList<OppfRefusjon>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfRefusjonField;
            }
            set
            {
                // Null resets only the cached wrapper; this code removes no child elements, and a
                // later read wraps the existing children again.
                if ((value == null))
                {
                    OppfRefusjonField = null;
                    return;
                }
                if ((OppfRefusjonField == null))
                {
                    // With no wrapper yet, Initialize creates one holding the items in value.
                    OppfRefusjonField = XTypedList<OppfRefusjon>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // With a wrapper present, its items are replaced, so a list of two assigned a
                // three-item value ends with those three.
                XTypedServices.SetList<OppfRefusjon>(this.OppfRefusjonField, value);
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
                return System.Xml.Linq.XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // ToolCreated, as also reported by KatLegemiddelpakning and KatVarselSlv.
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
            // Writes Untyped, the XElement under this typed wrapper; the other two Save overloads
            // do the same for other targets.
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
        
        public static KatRefusjon Load(string xmlFile)
        {
            return XTypedServices.Load<KatRefusjon>(xmlFile);
        }
        
        public static KatRefusjon Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatRefusjon>(xmlFile);
        }
        
        public static KatRefusjon Parse(string xml)
        {
            return XTypedServices.Parse<KatRefusjon>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Cloning goes through XTypedServices with this type as the target, so the result can
            // be cast back to KatRefusjon.
            return XTypedServices.CloneXTypedElement<KatRefusjon>(this);
        }

        private static void BuildElementDictionary()
        {
            // Only the static constructor calls this; repeating the Add with the same name would
            // throw.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfRefusjon));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
