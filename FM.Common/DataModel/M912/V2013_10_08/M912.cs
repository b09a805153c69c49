namespace FM.Common.DataModel.M912.V2013_10_08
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
	/// M912
	/// </summary>
    public class M912 : XTypedElement, IXMetaData
	{
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<Multidosepasient> MultidosepasientField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
       	private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
		private static ContentModelEntity contentModel;

        /// <summary>
        /// The cast binds to the given element without copying it, so the typed view and the
        /// XElement stay in step.
        /// </summary>
        public static explicit operator M912(XElement xe)
        {
            return XTypedServices.ToXTypedElement<M912>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
		
		/// <summary>
		/// M912.
		/// </summary>
		public M912()
		{
        }
		
		/// <summary>
		/// The static constructor sets up the lookup tables once per type. The content model has a
		/// single repeated child, Multidosepasient.
		/// </summary>
		static M912()
        {
			BuildElementDictionary();
			contentModel =
	            new SequenceContentModelEntity(                    
  		          	new NamedContentModelEntity(XName.Get("Multidosepasient","http://www.kith.no/xmlstds/eresept/m912/2013-10-08")) );	
		}
		
		/// <summary>
		/// Multidosepasient.
		/// </summary>
		public IList<Multidosepasient> Multidosepasient
		{
            get
            {
                // The wrapper is made on first access and reused afterwards, so every read returns
                // the same live list over the child elements.
                if ((MultidosepasientField == null))
                {
                    // Items are typed through the MsgHead type manager, which must be able to map
                    // Multidosepasient elements.
                    MultidosepasientField = new XTypedList<Multidosepasient>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"));
                }
                return MultidosepasientField;
            }
			set
            {
                // Setting null discards only the cached wrapper, and the existing Multidosepasient
                // elements stay in the XML.
                if ((value == null))
                {
                    MultidosepasientField = null;
                }
                else
                {
                    if ((MultidosepasientField == null))
                    {
                        MultidosepasientField = XTypedList<Multidosepasient>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"));
                    }
                    else
                    {
                        // An existing wrapper has its contents replaced, so earlier references to
                        // the list see the new items.
                        XTypedServices.SetList<Multidosepasient>(MultidosepasientField, value);
                    }
                }
            }
        }
        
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
                return XName.Get("M912","http://www.kith.no/xmlstds/eresept/m912/2013-10-08");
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
		/// Loads a M912 instance from a file.
		/// </summary>
        /// <param name="xmlFile">The xml file which contains the element content.</param>
        /// <returns>An instance of M912.</returns>
        public static M912 Load(string xmlFile)
		{
            return XTypedServices.Load<M912>(xmlFile);
		}
		
		/// <summary>
		/// Loads a M912 instance from a TextReader.
		/// </summary>
        /// <param name="xmlFile">The TextReader object.</param>
        /// <returns>An instance of M912.</returns>
        public static M912 Load(TextReader xmlFile)
		{
            return XTypedServices.Load<M912>(xmlFile);
		}
		
		/// <summary>
		/// Loads a M912 instance from a xml string.
		/// </summary>
        /// <param name="xml">The xml string.</param>
        /// <returns>An instance of M912.</returns>
        public static M912 Parse(string xml)
		{
            return XTypedServices.Parse<M912>(xml);
		}

        /// <summary>
        /// Clone returns a separate typed copy of this element, leaving the original tree untouched
        /// by edits to it.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<M912>(this);
        }
        
        private static void BuildElementDictionary()
        {
              // The key must match the name used by the list property and the content model, or
              // children will not be typed as Multidosepasient.
              localElementDictionary.Add(XName.Get("Multidosepasient","http://www.kith.no/xmlstds/eresept/m912/2013-10-08"), typeof(Multidosepasient));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
	    
}
