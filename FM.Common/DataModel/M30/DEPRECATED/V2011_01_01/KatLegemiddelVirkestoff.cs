/*
 * Wraps an XML element named KatLegemiddelVirkestoff, whose content is a sequence of
 * OppfLegemiddelVirkestoff children, so it can be read and edited through the LINQ to XSD runtime.
 * The static constructor builds per-type metadata once: a map from child name to type and a
 * one-entry sequence content model. The framework reads that metadata through the explicit
 * IXMetaData members. The public list property wraps the child elements lazily. Load, Parse and
 * the explicit XElement conversion produce instances, and the Save overloads write the underlying
 * element out.
 */
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    public class KatLegemiddelVirkestoff : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OppfLegemiddelVirkestoff> OppfLegemiddelVirkestoffField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator KatLegemiddelVirkestoff(System.Xml.Linq.XElement xe)
        {
            // Binds an existing XElement to this type through the shared type manager, so an
            // element obtained elsewhere can be read with the typed members below.
            return XTypedServices.ToXTypedElement<KatLegemiddelVirkestoff>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static KatLegemiddelVirkestoff()
        {
            // The dictionary must exist before BuildElementDictionary adds to it; swapping these
            // two lines would make type initialization fail with a NullReferenceException.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public KatLegemiddelVirkestoff()
        {
        }
        
        public System.Collections.Generic.IList<OppfLegemiddelVirkestoff> OppfLegemiddelVirkestoff
        {
            get
            {
                // Built on first read over the OppfLegemiddelVirkestoff children, so an element
                // with no such children gives an empty list rather than null.
                if ((OppfLegemiddelVirkestoffField == null))
                {
                    OppfLegemiddelVirkestoffField = new XTypedList<OppfLegemiddelVirkestoff>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfLegemiddelVirkestoffField;
            }
            set
            {
                // Null only drops the cached wrapper and removes no child elements itself; the
                // next read builds a fresh wrapper over whatever children remain.
                if ((value == null))
                {
                    OppfLegemiddelVirkestoffField = null;
                    return;
                }
                if ((OppfLegemiddelVirkestoffField == null))
                {
                    OppfLegemiddelVirkestoffField = XTypedList<OppfLegemiddelVirkestoff>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // A wrapper already exists, so its items are replaced by those in value; a list of
                // two items set to a three-item value ends with those three.
                XTypedServices.SetList<OppfLegemiddelVirkestoff>(this.OppfLegemiddelVirkestoffField, value);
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
                return System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reports Element, whereas KatLegemiddelpakning, KatRefusjon and KatVarselSlv
                // report ToolCreated.
                return SchemaOrigin.Element;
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
            // Every Save overload writes Untyped, the XElement under this typed wrapper.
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
        
        public static KatLegemiddelVirkestoff Load(string xmlFile)
        {
            return XTypedServices.Load<KatLegemiddelVirkestoff>(xmlFile);
        }
        
        public static KatLegemiddelVirkestoff Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatLegemiddelVirkestoff>(xmlFile);
        }
        
        public static KatLegemiddelVirkestoff Parse(string xml)
        {
            return XTypedServices.Parse<KatLegemiddelVirkestoff>(xml);
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<KatLegemiddelVirkestoff>(this);
        }

        private static void BuildElementDictionary()
        {
            // Called only from the static constructor; a second call would throw, because
            // Dictionary.Add rejects a key that is already present.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfLegemiddelVirkestoff));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
