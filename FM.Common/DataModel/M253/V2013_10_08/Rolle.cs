/*
 * Wraps one XML element with three typed children: a DataModel.Stds.CS value under the element
 * name Rolle, a Helseperson and an Organisasjon. All three are read by casting the GetElement
 * result and written with SetElement. A static constructor fills the shared name-to-type map once,
 * and the IXMetaData members expose it together with the MsgHead V2006_05_24 type manager. Unlike
 * EnkeltoppforingLIB, no sequence model is built, and GetContentModel returns
 * ContentModelEntity.Default. Load, Parse and the XElement conversion build instances, and Save
 * writes the Untyped element.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M253.V2013_10_08
{
    using VALMEBEX = global::FM;
    using Xml.Schema.Linq;
    
    
    public class Rolle : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement as a Rolle through the same type manager that TypeManager
        /// returns.
        /// </summary>
        public static explicit operator Rolle(System.Xml.Linq.XElement xe)
        {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<Rolle>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary so its Add calls have a target;
        /// no content model is built here.
        /// </summary>
        static Rolle()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public Rolle()
        {
        }
        
        /// <summary>
        /// Reads and writes the child element named Rolle. The property name ends in 1 because C#
        /// forbids a member with the same name as its enclosing class.
        /// </summary>
        public DataModel.Stds.CS Rolle1
        {
            get
            {
                return ((DataModel.Stds.CS)(GetElement(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        public Helseperson Helseperson
        {
            get
            {
                return ((Helseperson)(GetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        public Organisasjon Organisasjon
        {
            get
            {
                return ((Organisasjon)(GetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static map, the same object for every instance.
        /// </summary>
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
                return System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying Untyped element, including changes made through
        /// the properties.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Rolle Load(string xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<Rolle>(xmlFile);
        }
        
        public static Rolle Load(System.IO.TextReader xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<Rolle>(xmlFile);
        }
        
        public static Rolle Parse(string xml)
        {
            return FmTypedParsing.FmTypedServices.Parse<Rolle>(xml);
        }
        
        public override XTypedElement Clone()
        {
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<Rolle>(this);
        }
        
        /// <summary>
        /// Three entries, one per child name, each added once. A repeated name would make Add throw
        /// during type initialization, and the type would then be unusable.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(Helseperson));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(Organisasjon));
        }
        
        /// <summary>
        /// Returns the library's default entity instead of a type-specific sequence, so no child
        /// order is recorded for this type.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
}

#pragma warning restore 1591
