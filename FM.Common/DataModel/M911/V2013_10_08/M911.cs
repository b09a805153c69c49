/*
 * Wraps an XML element from the m911 2013-10-08 namespace as a typed object whose properties read
 * and write its child elements Fnr, Samtykke, InklReseptinfo and AnstattId through the inherited
 * GetElement/SetElement and list helpers. The static constructor builds, once per type, a
 * name-to-type dictionary and a sequence content model, and the explicit IXMetaData members hand
 * both to the LINQ to XSD runtime. Conversion from XElement, loading, parsing and cloning all go
 * through XTypedServices, with the type manager from the MsgHead V2006_05_24 namespace supplying
 * type lookups.
 */
namespace FM.Common.DataModel.M911.V2013_10_08
{
	using System.Xml.Schema;
	using System.Xml;
	using System.Xml.Linq;
	using System.IO;
	using System.Collections.Generic;
	using System;
	using System.Diagnostics;
	using Xml.Schema.Linq;


	/// <summary>
	/// M911
	/// </summary>
    public class M911 : XTypedElement, IXMetaData
    {
		
		/// <summary>
		/// Cached list view over the Fnr children; it stays null until the Fnr getter or setter
		/// first creates it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XSimpleList<string> FnrField;
		
		/// <summary>
		/// Shared by every M911 instance; it is filled once by BuildElementDictionary from the
		/// static constructor and then only read through IXMetaData.LocalElementsDictionary.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
       	private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

		/// <summary>
		/// Assigned once in the static constructor and returned as-is by
		/// IXMetaData.GetContentModel.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
		private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement rather than building new XML, resolving types through the
        /// MsgHead type manager.
        /// </summary>
        public static explicit operator M911(XElement xe)
        {
            return XTypedServices.ToXTypedElement<M911>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
		
		/// <summary>
		/// M911.
		/// </summary>
		public M911()
		{
        }
		
		static M911()
        {
			// Dictionary.Add throws on a duplicate key, so this fill must run only once; the
			// static constructor guarantees that, and the field initializer has already created
			// the dictionary by this point.
			BuildElementDictionary();
			// Declares the schema order Fnr, Samtykke, InklReseptinfo, AnstattId, which the
			// runtime consults for this element's children; the names must match the keys added in
			// BuildElementDictionary.
			contentModel =
	            new SequenceContentModelEntity(                    
  		          	new NamedContentModelEntity(XName.Get("Fnr","http://www.kith.no/xmlstds/eresept/m911/2013-10-08")), 
				  	new NamedContentModelEntity(XName.Get("Samtykke","http://www.kith.no/xmlstds/eresept/m911/2013-10-08")), 
				  	new NamedContentModelEntity(XName.Get("InklReseptinfo","http://www.kith.no/xmlstds/eresept/m911/2013-10-08")), 
				  	new NamedContentModelEntity(XName.Get("AnstattId","http://www.kith.no/xmlstds/eresept/m911/2013-10-08")) );	
		}
		
		/// <summary>
		/// Fnr.
		/// </summary>
		public IList<string> Fnr
		{
            get
            {
                // The list is created lazily, so an instance whose Fnr is never read or set
                // carries no list object.
                if ((FnrField == null))
                {
                    FnrField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m911/2013-10-08"));
                }
                return FnrField;
            }
			set
            {
                // Assigning null only discards the cached list; this code does not touch existing
                // Fnr elements, and the next get builds a fresh list over this element.
                if ((value == null))
                {
                    FnrField = null;
                }
                else
                {
                    if ((FnrField == null))
                    {
                        // With no list yet, Initialize creates one and fills it from value in a
                        // single step.
                        FnrField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m911/2013-10-08"));
                    }
                    else
                    {
                        // An existing list is reused and its contents replaced with value, so
                        // earlier references to the list see the new items.
                        XTypedServices.SetList<string>(FnrField, value);
                    }
                }
            }
        }
		
		/// <summary>
		/// Samtykke.
		/// </summary>
		public FM.Common.DataModel.Stds.CS Samtykke
		{
            get
            {
                XElement data = GetElement(XName.Get("Samtykke","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"));
                // The cast uses the explicit XElement conversion defined by the CS type.
                return ((FM.Common.DataModel.Stds.CS)(data));
            }
            set
            {
				SetElement(XName.Get("Samtykke","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"), value);
            }
        }
		
		/// <summary>
		/// InklReseptinfo.
		/// </summary>
		public System.Nullable<bool> InklReseptinfo
		{
            get
            {
                XElement data = GetElement(XName.Get("InklReseptinfo","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"));
                // A missing element yields null instead of false, so callers can tell "not given"
                // from "false"; for example, <InklReseptinfo>true</InklReseptinfo> parses to true.
                if ((data != null))
                {
                    return XTypedServices.ParseValue<bool>(data, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                }
                else
                {
                    return null;
                }
            }
            set
            {
				// The value is written as an xs:boolean, using the same datatype the getter parses
				// with.
				SetElement(XName.Get("InklReseptinfo","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
		
		/// <summary>
		/// AnstattId.
		/// </summary>
		public string AnstattId
		{
            get
            {
                XElement data = GetElement(XName.Get("AnstattId","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"));
                return XTypedServices.ParseValue<string>(data, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
				SetElement(XName.Get("AnstattId","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// This is the same static dictionary for every instance, not a per-object copy.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("M911","http://www.kith.no/xmlstds/eresept/m911/2013-10-08");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.CurrentSchema;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
		
		/// <summary>
		/// Saves the xml element.
		/// </summary>
		/// <param name="xmlFile">Name of the file which hols xml element.</param>
		public void Save(string xmlFile)
		{
			// Only the underlying element (Untyped) is written; no wrapper is added around it.
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		/// <summary>
		/// Saves the xml element using a TextWriter.
		/// </summary>
		/// <param name="tw">The TextWriter object to be used in writing the XML content.</param>
		public void Save(TextWriter tw)
		{
			XTypedServices.Save(tw, this.Untyped);
		}
		
		/// <summary>
		/// Saves the xml element using a XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter object to use to serialize the xml element.</param>
		public void Save(XmlWriter xmlWriter)
		{
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		/// <summary>
		/// Loads a M911 instance from a file.
		/// </summary>
        /// <param name="xmlFile">The xml file which contains the element content.</param>
        /// <returns>An instance of M911.</returns>
        public static M911 Load(string xmlFile)
		{
            // The loaded file's content becomes the returned M911, with the generic argument
            // fixing the expected type.
            return XTypedServices.Load<M911>(xmlFile);
		}
		
		/// <summary>
		/// Loads a M911 instance from a TextReader.
		/// </summary>
        /// <param name="xmlFile">The TextReader object.</param>
        /// <returns>An instance of M911.</returns>
        public static M911 Load(TextReader xmlFile)
		{
            return XTypedServices.Load<M911>(xmlFile);
		}
		
		/// <summary>
		/// Loads a M911 instance from a xml string.
		/// </summary>
        /// <param name="xml">The xml string.</param>
        /// <returns>An instance of M911.</returns>
        public static M911 Parse(string xml)
		{
            return XTypedServices.Parse<M911>(xml);
		}

        public override XTypedElement Clone()
        {
            // The copy is made from this M911 and returned typed as XTypedElement, so callers cast
            // back to M911.
            return XTypedServices.CloneXTypedElement<M911>(this);
        }
        
        private static void BuildElementDictionary()
        {
              // Fnr maps to string because each list item is a plain string value, not a nested
              // typed element.
              localElementDictionary.Add(XName.Get("Fnr","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"), typeof(string));      
              localElementDictionary.Add(XName.Get("Samtykke","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
              localElementDictionary.Add(XName.Get("InklReseptinfo","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"), typeof(bool));
              localElementDictionary.Add(XName.Get("AnstattId","http://www.kith.no/xmlstds/eresept/m911/2013-10-08"), typeof(string));        
        }
        
        /// <summary>
        /// Returns the single static model built in the static constructor, shared by every
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
	    
}
