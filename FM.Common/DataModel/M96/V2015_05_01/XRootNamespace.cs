#pragma warning disable 1591

namespace FM.Common.DataModel.M96.V2015_05_01
{
    
    
    /// <summary>
    ///Represents the XML root in which M96 instance is stored.
    /// </summary>
    public class XRootNamespace
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        ///Gets typed root M96.V2015_05_01.M96 instance.
        /// </summary>
        public global::FM.Common.DataModel.M96.V2015_05_01.M96 M96
        {
            get
            {
                // Returns null, not an exception, when the loaded root is some other typed element
                // known to the shared type manager.
                return this.rootObject as global::FM.Common.DataModel.M96.V2015_05_01.M96;
            }
        }
        
        /// <summary>
        /// Private so that every instance is created with both doc and rootObject set, either by a
        /// loader or from an existing M96.
        /// </summary>
        private XRootNamespace()
        {
        }
        
        /// <summary>
        ///Construct from M96.V2015_05_01.M96 instance.
        /// </summary>
        /// <param name="root">Root M96.V2015_05_01.M96 instance.</param>
        public XRootNamespace(global::FM.Common.DataModel.M96.V2015_05_01.M96 root)
        {
            // The document takes root.Untyped as its root; that element will be copied instead if
            // it already has a parent, and then the typed object and the document would no longer
            // share data.
            this.doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        ///Gets the actual XML that is being used for data and that is mapped to typed API.
        /// </summary>
        public global::System.Xml.Linq.XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }
        
        /// <summary>
        ///Load an XML instance from XML document stored in a file.
        /// </summary>
        /// <param name="xmlFile">Name of the file to load XML instance from</param>
        /// <returns>XRootNamespace instance.</returns>
        public static global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace Load(global::System.String xmlFile)
        {
            global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace root = new global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace();
    		// A missing file or malformed XML fails here, before any typed mapping is tried.
    		root.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
    		// The shared MsgHead type manager maps the root element name to a typed class; null
    		// means the name is not one it knows.
    		global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    		// Unknown roots are rejected at load time so that rootObject is never null afterwards.
    		if ((rootObject == null)) {
    			throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
    		}
    		root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        ///Load the object from the specified file.
        /// </summary>
        /// <param name="xmlFile">Name of the file to load XML instance from</param>
        /// <param name="options">A set of LoadOptions</param>
        /// <returns>XRootNamespace instance.</returns>
        public static global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace Load(global::System.String xmlFile, global::System.Xml.Linq.LoadOptions options)
        {
            global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace root = new global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace();
    		// The options only change how the text is read, such as keeping whitespace or line
    		// info; the typed mapping is the same.
    		root.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
    		global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    		if ((rootObject == null)) {
    			throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
    		}
    		root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        ///Load the TextReader into an XRootNamespace object.
        /// </summary>
        /// <param name="textReader">A TextReader wrapping the XML instance to load the object tree from.</param>
        /// <returns>XRootNamespace instance.</returns>
        public static global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace Load(global::System.IO.TextReader textReader)
        {
            global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace root = new global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace();
    		// The reader is read to the end of the document but is not closed here; the caller
    		// still owns it.
    		root.doc = global::System.Xml.Linq.XDocument.Load(textReader);
    		global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    		if ((rootObject == null)) {
    			throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
    		}
    		root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        ///Load the TextReader and specifies formatting options into an XRootNamespace object.
        /// </summary>
        /// <param name="textReader">A TextReader containing the XML instance to load.</param>
        /// <param name="options">A set of LoadOptions</param>
        /// <returns>XRootNamespace instance.</returns>
        public static global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options)
        {
            global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace root = new global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace();
    		root.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
    		global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    		if ((rootObject == null)) {
    			throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
    		}
    		root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        ///Load the XmlReader into an XRootNamespace object.
        /// </summary>
        /// <param name="xmlReader">An XmlReader in the XML instance to load.</param>
        /// <returns>XRootNamespace instance.</returns>
        public static global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace Load(global::System.Xml.XmlReader xmlReader)
        {
            global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace root = new global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace();
    		// The reader must be placed at or before the root element, and it stays owned by the
    		// caller.
    		root.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
    		global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    		if ((rootObject == null)) {
    			throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
    		}
    		root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        ///Load an XRootNamespace object from a string containing XML.
        /// </summary>
        /// <param name="text">A string containing XML to create an XRootNamespace from.</param>
        /// <returns>XRootNamespace instance.</returns>
        public static global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace Parse(global::System.String text)
        {
            global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace root = new global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace();
    		// Empty or malformed text throws before the typed mapping is tried.
    		root.doc = global::System.Xml.Linq.XDocument.Parse(text);
    		global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    		if ((rootObject == null)) {
    			throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
    		}
    		root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        ///Load an XRootNamespace object from a string containing XML and specifies whether formatting
        ///should be preserved.
        /// </summary>
        /// <param name="text">A string containing XML to create an XRootNamespace from.</param>
        /// <param name="options">A set of LoadOptions</param>
        /// <returns>XRootNamespace instance.</returns>
        public static global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace Parse(global::System.String text, global::System.Xml.Linq.LoadOptions options)
        {
            global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace root = new global::FM.Common.DataModel.M96.V2015_05_01.XRootNamespace();
    		root.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
    		global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    		if ((rootObject == null)) {
    			throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
    		}
    		root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        ///Serialize this XRootNamespace object to a file.
        /// </summary>
        /// <param name="fileName">The name of the file to write the content of this XRootNamespace to.</param>
        public virtual void Save(global::System.String fileName)
        {
            // The whole document is written, including any declaration or comments around the
            // root, not only the M96 element.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        ///Serialize this XRootNamespace object to a TextWriter.
        /// </summary>
        /// <param name="textWriter">The TextWriter to write the content of this XRootNamespace to.</param>
        public virtual void Save(global::System.IO.TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        ///Serialize this XRootNamespace object to the supplied XmlWriter.
        /// </summary>
        /// <param name="writer">The XmlWriter to write the content of this XRootNamespace to.</param>
        public virtual void Save(global::System.Xml.XmlWriter writer)
        {
            this.doc.Save(writer);
        }
        
        /// <summary>
        ///Serialize this XRootNamespace object to a TextWriter.
        /// </summary>
        /// <param name="textWriter">The TextWriter to write the content of this XRootNamespace to.</param>
        /// <param name="options">If SaveOptions.DisableFormatting is specified, write the output in one line; otherwise, format (indent) the output.</param>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options)
        {
            // Without DisableFormatting the output is indented, which adds whitespace that may
            // matter to signed content.
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        ///Serialize this XRootNamespace object to a file.
        /// </summary>
        /// <param name="fileName">The name of the file to write the content of this XRootNamespace to.</param>
        /// <param name="options">If SaveOptions.DisableFormatting is specified, write the output in one line; otherwise, format (indent) the output.</param>
        public virtual void Save(global::System.String fileName, global::System.Xml.Linq.SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }
    }
}
#pragma warning restore 1591
