/*
 * Represents the GetAvailableVersionsResponse element of the messages namespace, which holds
 * repeating M30Versjon children and an attribute named empty. The M30Versjon property exposes the
 * children as a list view created on first access and cached per instance. The name-to-type
 * dictionary and content model are static and built once. Setting the list either creates the view
 * from the given items or hands them to the existing view; setting null drops the cached view.
 * Save, Load, Parse, Clone and the explicit XElement conversion delegate to FmTypedServices with
 * the MsgHead type manager.
 */
namespace FM.Common.DataModel.Fest.WebService.V20.Messages
{
    
    
    /// <summary>
    /// There are no comments for GetAvailableVersionsResponse element in schema.
    /// </summary>
    public class GetAvailableVersionsResponse : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Cached list view over the M30Versjon children; null until the getter or setter first
        /// creates it, and held per instance, unlike the static fields below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<M30Versjon> M30VersjonField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement through FmTypedServices.ToXTypedElement and the MsgHead type
        /// manager.
        /// </summary>
        public static explicit operator GetAvailableVersionsResponse(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<GetAvailableVersionsResponse>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor that initializes the element dictionary.
        /// </summary>
        static GetAvailableVersionsResponse()
        {
            // Created first because BuildElementDictionary adds to it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"))});
        }
        
        public GetAvailableVersionsResponse()
        {
        }
        
        /// <summary>
        /// Represents child element M30Versjon
        /// </summary>
        public System.Collections.Generic.IList<M30Versjon> M30Versjon
        {
            get
            {
                // On the first read, builds an XTypedList bound to this element and the
                // messages-namespace M30Versjon name; later reads return that same object.
                if ((M30VersjonField == null))
                {
                    M30VersjonField = new Xml.Schema.Linq.XTypedList<M30Versjon>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"));
                }
                return M30VersjonField;
            }
            set
            {
                // Null only drops the cached view; the next read builds a fresh one.
                if ((value == null))
                {
                    M30VersjonField = null;
                }
                else
                {
                    if ((M30VersjonField == null))
                    {
                        // With no view yet, Initialize creates one bound to this element from the
                        // items in value.
                        M30VersjonField = Xml.Schema.Linq.XTypedList<M30Versjon>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"));
                    }
                    else
                    {
                        // An existing view is kept and handed to SetList with value, so a list
                        // object a caller obtained earlier stays the one this property returns.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.M30VersjonField, value);
                    }
                }
            }
        }
        
        public string empty
        {
            get
            {
                // Reads the attribute empty in no namespace, not a child element, through the
                // AnyAtomicType datatype.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.Attribute(System.Xml.Linq.XName.Get("empty", "")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyAtomicType).Datatype);
            }
            set
            {
                // Writes the attribute with the same datatype the getter reads it with.
                base.SetAttribute(System.Xml.Linq.XName.Get("empty", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyAtomicType).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static dictionary itself, shared by every instance.
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Root name in the messages namespace, apart from the entity types, which use the
                // entities namespace.
                return System.Xml.Linq.XName.Get("GetAvailableVersionsResponse", "http://slv.no/fest/2.0/messages");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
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
            // Untyped is the wrapped XElement, so children added through the M30Versjon list are
            // part of what gets saved.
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
        
        public static GetAvailableVersionsResponse Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableVersionsResponse>(xmlFile);
        }
        
        public static GetAvailableVersionsResponse Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableVersionsResponse>(xmlFile);
        }
        
        public static GetAvailableVersionsResponse Parse(string xml)
        {
            // Takes XML text; use Load for a file name or a TextReader.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<GetAvailableVersionsResponse>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<GetAvailableVersionsResponse>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Maps the name to the M30Versjon class, the item type of the list property; a
            // duplicate Add would throw and fail static initialization.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"), typeof(M30Versjon));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
