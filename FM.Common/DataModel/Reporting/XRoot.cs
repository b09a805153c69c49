using System;
using System.Diagnostics;
using Xml.Schema.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace FM.Common.DataModel.Reporting
{	
	///<summary>
	///XRoot wrapper class 
	///</summary>
	public class XRoot
	{
        /// <summary>
        /// Holds the loaded or constructed document. This class has the same shape and behaviour as
        /// XRootNamespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;

        /// <summary>
        /// Assigned only after ToXTypedElement accepts the root, so loaders never expose a null
        /// root.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;


		/// <summary>
		/// Reserved for the static Load and Parse factories, which fill doc and rootObject in that
		/// order.
		/// </summary>
		private XRoot()
		{

		}

		///<summary>
		///Root Class Instance - this inspector allows access to Report root instance
		///</summary>
		public Report Report
        {
             // Yields null instead of throwing if the typed root is not a Report.
             get { return this.rootObject as Report; }
        }

		///<summary>
		///Constructor with root parameter
		///</summary>
		///<param name="root">Report root</param>
	    public XRoot(Report root)
        {
            // Wraps the XElement behind the Report in a new document. The cast to Object picks the
            // params content constructor. A null root throws NullReferenceException.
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
        ///Loads an XRoot from a uri.
        ///</summary>
        ///<param name= "xmlFile">A URI string referencing the file to load into a new XRoot.</param>
        ///<returns>An XRoot initialized from the file referenced by the uri.</returns>
        public static XRoot Load(string xmlFile)
        {
            XRoot root = new XRoot(); 
             root.doc = XDocument.Load(xmlFile);
            // Maps the root by name through the shared type manager. A name that is not registered
            // gives null.
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


        ///<summary>
        ///Loads an XRoot from a uri.
        ///</summary>
        ///<param name= "xmlFile">A URI string reference the file to load into a new XRoot.</param>
        ///<param name="options">A LoadOptions that specifies the loading options.</param>
        ///<returns>An XRoot initialized from the file referenced by the uri.</returns>
        public static XRoot Load(string xmlFile, LoadOptions options)
        {
            XRoot root = new XRoot(); 
            root.doc = XDocument.Load(xmlFile, options);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Load XRoot from a TextReader.
		///</summary>
		///<param name="textReader">TextReader to read XML content from to create the new XRoot instance.</param>
		///<returns>An XRoot instance with its root set to the supplied Report instance.</returns>  
        public static XRoot Load(TextReader textReader)
        {
            XRoot root = new XRoot(); 
            root.doc = XDocument.Load(textReader);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Load XRoot from a TextReader with the specified LoadOptions.
		///</summary>
        ///<param name="textReader">TextReader to read XML content from to create the new XRoot instance.</param>
		///<param name="options">LoadOptions specifying whether to preserve white space in loaded content.</param>
		///<returns>An XRoot instance.</returns>  
        public static XRoot Load(TextReader textReader, LoadOptions options)
        {
            XRoot root = new XRoot(); 
            root.doc = XDocument.Load(textReader, options);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }



		///<summary>
		///Load XRoot from a XmlReader.
		///</summary>
        ///<param name="xmlReader">A XmlReader to read elements from to create the new XRoot instance from.</param>
		///<returns>An XRoot instance.</returns>  
        public static XRoot Load(XmlReader xmlReader)
        {
            XRoot root = new XRoot(); 
            // Reads from the reader's current position. The caller still owns the reader and
            // disposes it.
            root.doc = XDocument.Load(xmlReader);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Loads an XRoot from a string that contains XML.
		///</summary>
		///<param name="text">A string that contains XML.</param>
		///<returns>An XRoot populated from the string that contains XML.</returns>
        public static XRoot Parse(string text)
        {
            XRoot root = new XRoot(); 
            // Malformed XML throws XmlException before the root is checked.
            root.doc = XDocument.Parse(text);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		///<summary>
		///Loads an XRoot from a string, optionally preserving white space.
		///</summary>
		///<param name="text">A string that contains XML.</param>
		///<param name="options">A LoadOptions that specifies the whether to preserve white space.</param>
		///<returns>An XRoot populated from the string that contains XML.</returns>
        public static XRoot Parse(string text, LoadOptions options)
        {
            XRoot root = new XRoot(); 
            root.doc = XDocument.Parse(text, options);
            XTypedElement element = XTypedServices.ToXTypedElement(root.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (element == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = element;
            return root;
        }


		
        ///<summary>
        ///Outputs this XRoot to the specified file.
        ///</summary>
        ///<param name= "fileName">The path and file name of the file to output this XRoot to.</param>
        public virtual void Save(string fileName)
        {
            // Saves the complete document, not just the Report element.
            this.doc.Save(fileName);
        }


        ///<summary>
        ///Outputs this XRoot to the specified TextWriter.
        ///</summary>
        ///<param name= "textWriter">The TextWriter to output this XRoot to.</param>
        public virtual void Save(TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }

        ///<summary>
        ///Outputs this XRoot to the specified XmlWriter.
        ///</summary>
        ///<param name= "writer">The XmlWriter to output this XRoot to.</param>
        public virtual void Save(XmlWriter writer)
        {
            this.doc.Save(writer);
        }


		#region Serialization control output methods
		
        ///<summary>
        ///Outputs this XRoot to the specified TextWriter, optionally formatting it.
        ///</summary>
        ///<param name= "textWriter">The TextWriter to output the XML to.</param>
        ///<param name= "options">A SaveOptions that specifies the whether to format the output.</param>
        public virtual void Save(TextWriter textWriter, SaveOptions options)
        {
			// DisableFormatting writes whitespace unchanged, whereas the default output is
			// indented.
			this.doc.Save(textWriter, options);
        }


        ///<summary>
        ///Outputs this XRoot to the specified file, optionally formatting it.
        ///</summary>
        ///<param name= "fileName">The path and file name of the file to output this XRoot to.</param>
        ///<param name= "options">A SaveOptions that specifies the whether to format the output.</param>
        public virtual void Save(string fileName, SaveOptions options)
        {
			this.doc.Save(fileName, options);
        }
		#endregion	
	
	}
	
}
