/*
 * Provides typed LINQ to XSD access to a KatVarselSlv element whose content is a sequence of
 * OppfVarselSlv child elements. One-time static setup builds a child-name-to-type map and a
 * one-entry sequence content model. The explicit IXMetaData members expose that setup to the
 * framework, along with the schema name, a ToolCreated origin and the type manager. Callers obtain
 * instances by construction, by Load or Parse, or by casting an XElement. They then work through
 * the lazily created OppfVarselSlv list and persist the element with one of the Save overloads.
 */
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    public class KatVarselSlv : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OppfVarselSlv> OppfVarselSlvField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator KatVarselSlv(System.Xml.Linq.XElement xe)
        {
            // Casting an XElement goes through XTypedServices with the shared type manager,
            // producing a KatVarselSlv over that element.
            return XTypedServices.ToXTypedElement<KatVarselSlv>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static KatVarselSlv()
        {
            // Must precede BuildElementDictionary, which adds to this dictionary; the content
            // model is independent and could come either side of it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public KatVarselSlv()
        {
        }
        
        public System.Collections.Generic.IList<OppfVarselSlv> OppfVarselSlv
        {
            get
            {
                // Created on first access, so the property never returns null, even for an element
                // with no OppfVarselSlv children.
                if ((OppfVarselSlvField == null))
                {
                    OppfVarselSlvField = new XTypedList<OppfVarselSlv>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfVarselSlvField;
            }
            set
            {
                // Assigning null affects only the cached wrapper; any existing children remain,
                // and the next get wraps them again.
                if ((value == null))
                {
                    OppfVarselSlvField = null;
                    return;
                }
                if ((OppfVarselSlvField == null))
                {
                    // No wrapper exists, so Initialize creates one from the supplied items.
                    OppfVarselSlvField = XTypedList<OppfVarselSlv>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // An existing wrapper has its items replaced; assigning three items where there
                // were two leaves three.
                XTypedServices.SetList<OppfVarselSlv>(this.OppfVarselSlvField, value);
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
                return System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // ToolCreated here; KatLegemiddelVirkestoff and KatVirkestoff report Element
                // instead.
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
            // All Save overloads write Untyped, the XElement behind this typed view.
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
        
        public static KatVarselSlv Load(string xmlFile)
        {
            return XTypedServices.Load<KatVarselSlv>(xmlFile);
        }
        
        public static KatVarselSlv Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatVarselSlv>(xmlFile);
        }
        
        public static KatVarselSlv Parse(string xml)
        {
            return XTypedServices.Parse<KatVarselSlv>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Delegates to XTypedServices with this type as the target, so the result can be cast
            // back to KatVarselSlv.
            return XTypedServices.CloneXTypedElement<KatVarselSlv>(this);
        }

        private static void BuildElementDictionary()
        {
            // Called once from the static constructor; a second Add of the same name would throw
            // ArgumentException.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfVarselSlv));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
