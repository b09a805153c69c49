/*
 * Wraps an m30Response element of the entities namespace as a typed object with three children in
 * sequence: string M30Message, string M30Versjon and a CS element Returkode. The layout mirrors
 * m30Request: properties read and write the underlying XML through GetElement and SetElement. A
 * static constructor builds the shared name-to-type dictionary and content model once, and the
 * IXMetaData members expose them with the schema name and the MsgHead type manager. Unlike
 * m30Request it does not implement IMessage and has no nullable property.
 */
namespace FM.Common.DataModel.Fest.WebService.V20.Entities
{
    
    
    /// <summary>
    /// There are no comments for m30Response in the schema.
    /// </summary>
    public class m30Response : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Shared by every instance; keys are the three child names and values the CLR type each
        /// child converts to.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns an XElement holding m30Response content into this wrapper through
        /// FmTypedServices.ToXTypedElement and the MsgHead type manager.
        /// </summary>
        public static explicit operator m30Response(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<m30Response>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor that initializes the element dictionary.
        /// </summary>
        static m30Response()
        {
            // Created before BuildElementDictionary, which adds to it, so these two steps cannot
            // be swapped.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // M30Message, M30Versjon, Returkode is the child order; keep it aligned with the names
            // registered in BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("M30Message", "http://slv.no/fest/2.0/entities")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Returkode", "http://slv.no/fest/2.0/entities"))});
        }
        
        public m30Response()
        {
        }
        
        public string M30Message
        {
            get
            {
                // The raw element, present or not, goes straight to ParseValue with the string
                // datatype; no null check happens here, unlike the SistOppdatert getter of
                // m30Request.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("M30Message", "http://slv.no/fest/2.0/entities")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("M30Message", "http://slv.no/fest/2.0/entities"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string M30Versjon
        {
            get
            {
                // This M30Versjon is in the entities namespace, so it is a different XName from
                // the messages-namespace M30Versjon list in GetAvailableVersionsResponse.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Returkode
        {
            get
            {
                // Relies on CS's own conversion from XElement; nothing here checks for an absent
                // Returkode first.
                return (FM.Common.DataModel.Stds.CS)base.GetElement(System.Xml.Linq.XName.Get("Returkode", "http://slv.no/fest/2.0/entities"));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Returkode", "http://slv.no/fest/2.0/entities"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Hands out the static dictionary by reference, so a change through it affects all
                // m30Response objects.
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Name and namespace must match the real element exactly, since XName equality is
                // case-sensitive.
                return System.Xml.Linq.XName.Get("m30Response", "http://slv.no/fest/2.0/entities");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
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
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // The copy comes back typed as XTypedElement; callers needing m30Response members must
            // cast it.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<m30Response>(this);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("M30Message", "http://slv.no/fest/2.0/entities"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities"), typeof(string));
            // Add throws on a repeated key, so a duplicate name here would abort the static
            // constructor.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Returkode", "http://slv.no/fest/2.0/entities"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
