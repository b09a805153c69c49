using System;
using System.Diagnostics;
using Xml.Schema.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics.CodeAnalysis;

namespace FM.Common.DataModel.Reporting
{
	/// <summary>
	/// Maps the qualified names of the reporting schema to the .NET classes generated for them.
	/// XTypedServices uses these maps to decide which typed class wraps an untyped XElement.
	/// </summary>
	public class LinqToXsdTypeManager : ILinqToXsdTypeManager
	{		
		
		/// <summary>
		/// Complex types by qualified name. Each name may appear only once, because Dictionary.Add
		/// throws on a duplicate key and that would fail the static constructor.
		/// </summary>
		private static Dictionary<XName, Type> typeDictionary = new Dictionary<XName, Type>();
		
		/// <summary>
		/// Global elements by qualified name. Report is the only entry, so Report is the only root
		/// element the Load and Parse methods accept.
		/// </summary>
		private static Dictionary<XName, Type> elementDictionary = new Dictionary<XName, Type>();
		
		/// <summary>
		/// Created lazily by the Schemas getter. It stays null until that getter runs or a value is
		/// assigned through the setter.
		/// </summary>
		private static XmlSchemaSet schemaSet;

        /// <summary>
        /// Created by a field initializer, so it exists before the static constructor fills the
        /// dictionaries. Both happen before the first use of Instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton = new LinqToXsdTypeManager();

        
		
		/// <summary>
		/// The dictionaries must be filled before any lookup. A failure here makes the type
		/// unusable for the life of the AppDomain, because the runtime then throws
		/// TypeInitializationException on every later access.
		/// </summary>
		static LinqToXsdTypeManager()
		{
			BuildTypeDictionary();
			BuildElementDictionary();	
		}
		
		XmlSchemaSet ILinqToXsdTypeManager.Schemas
		{
			get
			{
				// Threads racing here may each build a set. CompareExchange keeps only the first
				// one stored, so every caller gets the same instance.
				if (schemaSet == null)
				{
					XmlSchemaSet localSchemaSet = new XmlSchemaSet();
					// Stores the new set only while the field is still null, and discards it if
					// another thread won the race.
					Interlocked.CompareExchange(ref schemaSet, localSchemaSet, null);
				}
				return LinqToXsdTypeManager.schemaSet;
			}
			// Assigning null makes the next get create a fresh, empty set.
			set
			{
				LinqToXsdTypeManager.schemaSet = value;
			}
		}

        Dictionary<XName, Type> ILinqToXsdTypeManager.GlobalTypeDictionary
        {
            get
            {
                return typeDictionary;
            }
        }
		
		Dictionary<XName, Type> ILinqToXsdTypeManager.GlobalElementDictionary
		{
			get
			{
				return elementDictionary;
			}
		}
		
		
		Dictionary<Type, Type> ILinqToXsdTypeManager.RootContentTypeMapping
		{
            // No root type maps to a separate content type, so this returns the library's shared
            // empty mapping.
            get { return XTypedServices.EmptyTypeMappingDictionary; }
		}
		
        [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static LinqToXsdTypeManager Instance
        {
            get { return LinqToXsdTypeManager.typeManagerSingleton; }
        }
		
		/// <summary>
		/// Every key uses the same target namespace. An element whose type is in another namespace
		/// finds no entry here.
		/// </summary>
		private static void BuildTypeDictionary()
		{
			typeDictionary.Add(XName.Get("Value", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Value));
			typeDictionary.Add(XName.Get("Filter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Filter));
			typeDictionary.Add(XName.Get("Order", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Order));
			typeDictionary.Add(XName.Get("Column", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Column));
			typeDictionary.Add(XName.Get("Row", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Row));
			typeDictionary.Add(XName.Get("Delivery", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Delivery));
			typeDictionary.Add(XName.Get("Group", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Group));
			typeDictionary.Add(XName.Get("Data", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Data));
		}
		
		private static void BuildElementDictionary()
		{
			// If this name changes, GetRootType must change with it, or its indexer throws
			// KeyNotFoundException.
			elementDictionary.Add(XName.Get("Report", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof (Report));
		}
		#region Add Schemas Support
		///<summary>
		///Add all of the schemas supporting the target instance XDocument.
		///</summary>
		///<param name="schemas">Schema collection to which to add schemas.</param>
		protected internal static void AddSchemas(XmlSchemaSet schemas)
		{
			// Passes the static field as it is. If the Schemas getter has never run, that field is
			// still null.
			schemas.Add(schemaSet);
		}
		#endregion
		
		
		#region Root Property
		///<summary>
		///Report
		///</summary>
		///<returns>Returns the Type of the Root Document Level Element</returns>
		public static Type GetRootType()
		{
			// Reads the single entry added by BuildElementDictionary.
			return elementDictionary[XName.Get("Report", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")];
		}
		#endregion
	}
	
	
	///<summary>
	///XRootNamespace wrapper class 
	///</summary>
	public class XRootNamespace
	{

        /// <summary>
        /// The whole document, which holds the untyped tree behind rootObject.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;

        /// <summary>
        /// Typed view of doc.Root. It is set only after ToXTypedElement has accepted the root.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;


		/// <summary>
		/// Used only by the static Load and Parse factories, which assign doc and then rootObject
		/// themselves.
		/// </summary>
		private XRootNamespace()
		{

		}


		///<summary>
		///Root Class Instance - this inspector allows access to Report root instance
		///</summary>
		public Report Report
        {
             // Returns null, not an exception, if the typed root is not a Report.
             get { return this.rootObject as Report; }
        }

		///<summary>
		///Constructor with root parameter
		///</summary>
		///<param name="root">Report root</param>
		public XRootNamespace(Report root)
        {
            // root.Untyped is the XElement behind the typed Report. The cast to Object picks the
            // params object[] content constructor of XDocument. A null root throws
            // NullReferenceException here.
            this.doc = new XDocument((Object)root.Untyped);
            this.rootObject = (XTypedElement)root;
        }


	   ///<summary>
	   /// XDocument property
	   ///</summary>
	   public XDocument XDocument
	   {
                get { return this.doc; }
	   }

               
		
        ///<summary>
        ///Loads an XRootNamespace from a uri.
        ///</summary>
        ///<param name= "xmlFile">A URI string referencing the file to load into a new XRootNamespace.</param>
        ///<returns>An XRootNamespace initialized from the file referenced by the uri.</returns>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace root = new XRootNamespace(); 
             // Parse errors and I/O errors from XDocument.Load propagate before any typed mapping
             // is tried.
             root.doc = XDocument.Load(xmlFile);
            // Returns null when the root name is not in GlobalElementDictionary. An empty document
            // has no Root to map.
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


        ///<summary>
        ///Loads an XRootNamespace from a uri.
        ///</summary>
        ///<param name= "xmlFile">A URI string reference the file to load into a new XRootNamespace.</param>
        ///<param name="options">A LoadOptions that specifies the loading options.</param>
        ///<returns>An XRootNamespace initialized from the file referenced by the uri.</returns>
        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace(); 
            // The options control things such as whitespace and line info. The root check that
            // follows is the same as in the other loaders.
            root.doc = XDocument.Load(xmlFile, options);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Load XRootNamespace from a TextReader.
		///</summary>
		///<param name="textReader">TextReader to read XML content from to create the new XRootNamespace instance.</param>
		///<returns>An XRootNamespace instance with its root set to the supplied Report instance.</returns>  
        public static XRootNamespace Load(TextReader textReader)
        {
            XRootNamespace root = new XRootNamespace(); 
            root.doc = XDocument.Load(textReader);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Load XRootNamespace from a TextReader with the specified LoadOptions.
		///</summary>
        ///<param name="textReader">TextReader to read XML content from to create the new XRootNamespace instance.</param>
		///<param name="options">LoadOptions specifying whether to preserve white space in loaded content.</param>
		///<returns>An XRootNamespace instance.</returns>  
        public static XRootNamespace Load(TextReader textReader, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace(); 
            root.doc = XDocument.Load(textReader, options);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }



		///<summary>
		///Load XRootNamespace from a XmlReader.
		///</summary>
        ///<param name="xmlReader">A XmlReader to read elements from to create the new XRootNamespace instance from.</param>
		///<returns>An XRootNamespace instance.</returns>  
        public static XRootNamespace Load(XmlReader xmlReader)
        {
            XRootNamespace root = new XRootNamespace(); 
            // Reads from the reader's current position. The caller keeps ownership of the reader
            // and must dispose it.
            root.doc = XDocument.Load(xmlReader);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Loads an XRootNamespace from a string that contains XML.
		///</summary>
		///<param name="text">A string that contains XML.</param>
		///<returns>An XRootNamespace populated from the string that contains XML.</returns>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace root = new XRootNamespace(); 
            // A malformed string throws XmlException before any root check happens.
            root.doc = XDocument.Parse(text);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Loads an XRootNamespace from a string, optionally preserving white space.
		///</summary>
		///<param name="text">A string that contains XML.</param>
		///<param name="options">A LoadOptions that specifies the whether to preserve white space.</param>
		///<returns>An XRootNamespace populated from the string that contains XML.</returns>
        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace(); 
            root.doc = XDocument.Parse(text, options);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		
        ///<summary>
        ///Outputs this XRootNamespace to the specified file.
        ///</summary>
        ///<param name= "fileName">The path and file name of the file to output this XRootNamespace to.</param>
        public virtual void Save(string fileName)
        {
            // Writes the whole XDocument, including any declaration or nodes outside the Report
            // element.
            this.doc.Save(fileName);
        }


        ///<summary>
        ///Outputs this XRootNamespace to the specified TextWriter.
        ///</summary>
        ///<param name= "textWriter">The TextWriter to output this XRootNamespace to.</param>
        public virtual void Save(TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }


        ///<summary>
        ///Outputs this XRootNamespace to the specified XmlWriter.
        ///</summary>
        ///<param name= "writer">The XmlWriter to output this XRootNamespace to.</param>
        public virtual void Save(XmlWriter writer)
        {
            this.doc.Save(writer);
        }


		#region Serialization control output methods
		
        ///<summary>
        ///Outputs this XRootNamespace to the specified TextWriter, optionally formatting it.
        ///</summary>
        ///<param name= "textWriter">The TextWriter to output the XML to.</param>
        ///<param name= "options">A SaveOptions that specifies the whether to format the output.</param>
        public virtual void Save(TextWriter textWriter, SaveOptions options)
        {
			// SaveOptions.DisableFormatting keeps whitespace exactly as it is, whereas the default
			// indents the output.
			this.doc.Save(textWriter, options);
        }


        ///<summary>
        ///Outputs this XRootNamespace to the specified file, optionally formatting it.
        ///</summary>
        ///<param name= "fileName">The path and file name of the file to output this XRootNamespace to.</param>
        ///<param name= "options">A SaveOptions that specifies the whether to format the output.</param>
        public virtual void Save(string fileName, SaveOptions options)
        {
			this.doc.Save(fileName, options);
        }
		#endregion	
	
	}

}
