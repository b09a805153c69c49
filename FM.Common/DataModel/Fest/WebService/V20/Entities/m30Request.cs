/*
 * Wraps an m30Request element of the entities namespace as a typed object with three children: an
 * optional date-time SistOppdatert, a CS element Filter and a string M30Versjon. Each property
 * reads or writes its child in the underlying XML through the base class's GetElement and
 * SetElement, so the object keeps no separate copy of the values. The static constructor builds a
 * name-to-type dictionary and a sequence content model once per type. The IXMetaData members hand
 * these, the schema name and the shared MsgHead type manager to the typing library.
 */
namespace FM.Common.DataModel.Fest.WebService.V20.Entities
{
    
    
    /// <summary>
    /// There are no comments for m30Request in the schema.
    /// </summary>
    public class m30Request : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IMessage
    {
        
        /// <summary>
        /// Maps each child element name to the CLR type of its value; one dictionary serves every
        /// instance and is filled once by the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement by passing it, with the MsgHead type manager, to
        /// FmTypedServices.ToXTypedElement; because the operator is explicit, callers must write
        /// (m30Request)element.
        /// </summary>
        public static explicit operator m30Request(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<m30Request>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor that initializes the element dictionary.
        /// </summary>
        static m30Request()
        {
            // The dictionary has to exist before BuildElementDictionary runs, since that method
            // calls Add on it; swapping these two steps would throw inside the type initializer.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Child order is SistOppdatert, then Filter, then M30Versjon; the same three names are
            // registered in BuildElementDictionary, so a child added or renamed must change both
            // lists.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SistOppdatert", "http://slv.no/fest/2.0/entities")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/entities")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities"))});
        }
        
        public m30Request()
        {
        }
        
        public System.Nullable<System.DateTime> SistOppdatert
        {
            get
            {
                // An absent child gives null instead of a parse attempt, which is why the property
                // is a nullable DateTime.
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("SistOppdatert", "http://slv.no/fest/2.0/entities"));
                if ((value == null))
                {
                    return null;
                }
                // The element text is converted with the built-in XML Schema dateTime datatype, so
                // it must be in xs:dateTime lexical form.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("SistOppdatert", "http://slv.no/fest/2.0/entities"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Filter
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)base.GetElement(System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/entities"));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/entities"), value);
            }
        }
        
        public string M30Versjon
        {
            get
            {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static dictionary itself rather than a copy, so a change made
                // through it is seen by every m30Request.
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("m30Request", "http://slv.no/fest/2.0/entities");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports Fragment, whereas the three message classes report Element and also
                // offer Save, Load and Parse.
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
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<m30Request>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so registering the same name twice would
            // make the static constructor fail and leave the type unusable.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SistOppdatert", "http://slv.no/fest/2.0/entities"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/entities"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/entities"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
