/*
 * Gives typed LINQ to XSD access to a KatVirkestoff element holding a sequence of OppfVirkestoff
 * children. The static constructor fills, once per type, a map from child name to type and a
 * one-entry sequence content model. The framework reads these through the explicit IXMetaData
 * members, together with the schema name, an Element origin and the type manager. Instances are
 * created directly, by Load or Parse, or from an XElement by explicit cast. The OppfVirkestoff
 * list is then built lazily over the children, and the Save overloads write the element to a file,
 * TextWriter or XmlWriter.
 */
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    public class KatVirkestoff : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OppfVirkestoff> OppfVirkestoffField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator KatVirkestoff(System.Xml.Linq.XElement xe)
        {
            // Wraps an existing XElement as KatVirkestoff using the type manager from the M1
            // V2010_05_01 namespace.
            return XTypedServices.ToXTypedElement<KatVirkestoff>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static KatVirkestoff()
        {
            // The dictionary is created first because BuildElementDictionary adds to it; the
            // reverse order would throw during type initialization.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public KatVirkestoff()
        {
        }
        
        public System.Collections.Generic.IList<OppfVirkestoff> OppfVirkestoff
        {
            get
            {
                // First read creates the wrapper, so zero OppfVirkestoff children give an empty
                // list and never null.
                if ((OppfVirkestoffField == null))
                {
                    OppfVirkestoffField = new XTypedList<OppfVirkestoff>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfVirkestoffField;
            }
            set
            {
                // Null clears only this cached reference and removes no child elements itself; a
                // later read rewraps whatever children exist.
                if ((value == null))
                {
                    OppfVirkestoffField = null;
                    return;
                }
                if ((OppfVirkestoffField == null))
                {
                    // No wrapper yet: Initialize builds it from the given items.
                    OppfVirkestoffField = XTypedList<OppfVirkestoff>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                // Wrapper exists: its items are replaced, so two items overwritten by a three-item
                // value become those three.
                XTypedServices.SetList<OppfVirkestoff>(this.OppfVirkestoffField, value);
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
                return System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element origin, shared with KatLegemiddelVirkestoff; the other three types here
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
            // Writes Untyped, the XElement beneath this typed view, as every Save overload here
            // does.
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
        
        public static KatVirkestoff Load(string xmlFile)
        {
            return XTypedServices.Load<KatVirkestoff>(xmlFile);
        }
        
        public static KatVirkestoff Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatVirkestoff>(xmlFile);
        }
        
        public static KatVirkestoff Parse(string xml)
        {
            return XTypedServices.Parse<KatVirkestoff>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // XTypedServices does the cloning with this type as the target, so the result can be
            // cast back to KatVirkestoff.
            return XTypedServices.CloneXTypedElement<KatVirkestoff>(this);
        }

        private static void BuildElementDictionary()
        {
            // Only the static constructor calls this; adding the same name a second time would
            // throw.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfVirkestoff));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
