/*
 * Represents the top-level GetAvailableFiltersRequest element of the messages namespace; its only
 * child is M30Version, holding a CS value. Besides the typed property, it can be saved to a file
 * name, TextWriter or XmlWriter. It can be created by Load from a file name or TextReader, or by
 * Parse from a string, each delegating to FmTypedServices. Every Save overload writes Untyped, the
 * XElement the base class wraps, so the value set on M30Version beforehand is what gets written.
 * The static dictionary and one-entry content model are built once and served through IXMetaData.
 */
namespace FM.Common.DataModel.Fest.WebService.V20.Messages
{
    
    
    /// <summary>
    /// There are no comments for GetAvailableFiltersRequest element in schema.
    /// </summary>
    public class GetAvailableFiltersRequest : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// One entry mapping M30Version to CS, built by the static constructor and shared by all
        /// instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an XElement that already exists; to start from text, a file or a reader, use Parse
        /// or Load instead.
        /// </summary>
        public static explicit operator GetAvailableFiltersRequest(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<GetAvailableFiltersRequest>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor that initializes the element dictionary.
        /// </summary>
        static GetAvailableFiltersRequest()
        {
            // Must be assigned before BuildElementDictionary calls Add on it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // A single named entry, so the only expected child is M30Version in the messages
            // namespace.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("M30Version", "http://slv.no/fest/2.0/messages"))});
        }
        
        public GetAvailableFiltersRequest()
        {
        }
        
        /// <summary>
        /// Represents child element M30Version
        /// </summary>
        public FM.Common.DataModel.Stds.CS M30Version
        {
            get
            {
                // The name is spelled M30Version, unlike the M30Versjon elements of the other
                // classes; XName matching is exact, so using the other spelling would address a
                // different child.
                return (FM.Common.DataModel.Stds.CS)base.GetElement(System.Xml.Linq.XName.Get("M30Version", "http://slv.no/fest/2.0/messages"));
            }
            set
            {
                // Passes the CS object itself with no datatype argument, unlike the string and
                // date setters of the entity classes.
                base.SetElement(System.Xml.Linq.XName.Get("M30Version", "http://slv.no/fest/2.0/messages"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("GetAvailableFiltersRequest", "http://slv.no/fest/2.0/messages");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports Element, as the other two message classes do; the entity classes report
                // Fragment.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Untyped is the wrapped XElement, so the written XML reflects every property change
            // made so far.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static GetAvailableFiltersRequest Load(string xmlFile)
        {
            // The generic Load returns a GetAvailableFiltersRequest directly, so no cast is
            // needed.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableFiltersRequest>(xmlFile);
        }
        
        public static GetAvailableFiltersRequest Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableFiltersRequest>(xmlFile);
        }
        
        public static GetAvailableFiltersRequest Parse(string xml)
        {
            // Takes the XML text itself; the Load overloads are the ones for a file name or a
            // TextReader.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<GetAvailableFiltersRequest>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<GetAvailableFiltersRequest>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Add rejects duplicate keys, so a repeated registration would make the type's static
            // initialization fail.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("M30Version", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
