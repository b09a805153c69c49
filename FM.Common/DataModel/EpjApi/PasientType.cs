/*
 * Wraps an XML element named Pasient in the epjapi namespace as a typed object whose content is a
 * PasientXxxId string followed by an Organisasjon child. The static constructor builds, once per
 * process, a name-to-type table and a sequence content model that all instances share. The
 * properties read and write the child elements through the base class. The explicit interface
 * members hand those shared tables to the Xml.Schema.Linq type manager.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.Xml.XPath;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    
    
    public class PasientType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Maps each allowed child element name to its CLR type, so the library knows how to type
        /// each child it finds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the required child order. Being static, it is built once rather than per
        /// instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets an existing XElement be cast to this type by having the type manager wrap it.
        /// </summary>
        public static explicit operator PasientType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<PasientType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static PasientType()
        {
            // The dictionary must exist before BuildElementDictionary adds to it, or the static
            // constructor would throw a NullReferenceException.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence puts PasientXxxId before Organisasjon, so the base class can keep that
            // order when it sets a child.
            contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01")), new NamedContentModelEntity(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01")));
        }
        
        public PasientType()
        {
        }
        
        public string PasientXxxId
        {
            get
            {
                XElement content = base.GetElement(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"));
                // Reads the child's text through the built-in xs:string datatype.
                return XTypedServices.ParseValue<string>(content, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public Organisasjon Organisasjon
        {
            get
            {
                XElement content = base.GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"));
                // Converts the raw child element through the explicit XElement conversion for
                // Organisasjon.
                return (Organisasjon)content;
            }
            set
            {
                // No datatype is passed here, because the value is itself a typed element rather
                // than a simple value.
                base.SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Reports the schema element name Pasient, which differs from the class name
                // PasientType.
                return XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return (SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        // Create a deep clone of this object
        public override XTypedElement Clone()
        {
            // Copies the whole element tree into a new PasientType.
            return XTypedServices.CloneXTypedElement<PasientType>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Dictionary.Add would throw on a duplicate name, so this is safe only because the
            // static constructor calls it once.
            localElementDictionary.Add(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), typeof(Organisasjon));
        }
        
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
