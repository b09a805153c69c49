namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    
    
    /// <summary>
    /// There are no comments for Brystprotese in the schema.
    /// </summary>
    public class Brystprotese : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IPrescribableObject, IPrescribableHandelsvare
    {
        
        /// <summary>
        /// All typed properties read and write through this one typeVare instance, so it must be
        /// set before any property is used. Both constructors set it through SetInnerType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private typeVare ContentField;
        
        /// <summary>
        /// Explicit conversion from XElement to Brystprotese.
        /// </summary>
        public static explicit operator Brystprotese(global::System.Xml.Linq.XElement xe)
        {
            // Typed conversion from an existing element. It uses the same type manager as Load and
            // Parse, so elements converted here map child types the same way.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Brystprotese, typeVare>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Brystprotese()
        {
            // Starts from an empty typeVare, so Nr, Navn and the other members begin unset until
            // assigned.
            this.SetInnerType(new typeVare());
        }
        
        /// <summary>
        /// Copy constructor from the content type.
        /// </summary>
        public Brystprotese(typeVare content)
        {
            // The stored content is whatever SetInnerType keeps, which may differ from the
            // argument. Read Content afterwards instead of holding on to the passed object.
            this.SetInnerType(content);
        }
        
        /// <summary>
        /// The underlying XML (infoset) element.
        /// </summary>
        public override global::System.Xml.Linq.XElement Untyped
        {
            get
            {
                return base.Untyped;
            }
            set
            {
                // The base element is replaced first, then the content is pointed at the same
                // element. This keeps the wrapper and ContentField over one XML node. Skipping the
                // second line would leave the typed properties editing a node that Untyped no
                // longer returns.
                base.Untyped = value;
                // Throws NullReferenceException if ContentField has not been set, which cannot
                // happen after either constructor has run.
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// Encapsulates the type.
        /// </summary>
        public typeVare Content
        {
            get
            {
                // Returns the live content object, not a copy. Changes made through it show up in
                // this element.
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Gets or sets the Nr value.
        /// </summary>
        public string Nr
        {
            get
            {
                // Nr and Navn are the only members that GetStrippedClone keeps, so they identify
                // the item once price, supplier and reimbursement data are removed.
                return ContentField.Nr;
            }
            set
            {
                ContentField.Nr = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Navn value.
        /// </summary>
        public string Navn
        {
            get
            {
                return ContentField.Navn;
            }
            set
            {
                ContentField.Navn = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the produktInfoVare value.
        /// </summary>
        public ProduktInfoVare ProduktInfoVare
        {
            get
            {
                return ContentField.ProduktInfoVare;
            }
            set
            {
                ContentField.ProduktInfoVare = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the leverandor value.
        /// </summary>
        public Leverandor Leverandor
        {
            get
            {
                return ContentField.Leverandor;
            }
            set
            {
                ContentField.Leverandor = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PrisVare element.
        /// </summary>
        public global::System.Collections.Generic.IList<PrisVare> PrisVare
        {
            get
            {
                // Returns the content's list as is. GetStrippedClone clears it to remove every
                // PrisVare entry.
                return ContentField.PrisVare;
            }
            set
            {
                ContentField.PrisVare = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the refusjon value.
        /// </summary>
        public Refusjon Refusjon
        {
            get
            {
                return ContentField.Refusjon;
            }
            set
            {
                ContentField.Refusjon = value;
            }
        }
        
        /// <summary>
        /// Returns the local elements dictionary.
        /// </summary>
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Metadata is taken from the inner content, so child element type lookup follows
                // typeVare and not this wrapper.
                return ((global::Xml.Schema.Linq.IXMetaData)(this.Content)).LocalElementsDictionary;
            }
        }
        
        /// <summary>
        /// Returns the inner content of element.
        /// </summary>		
        global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content
        {
            get
            {
                return Content;
            }
        }
        
        /// <summary>
        /// Returns the schema name associated with this element type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // The element name and namespace must match the XML exactly. Changing either
                // string breaks recognition of Brystprotese elements on load.
                return global::System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        /// <summary>
        /// Returns the schema origin for the element content.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Marks this type as coming from a schema element declaration, not from a named
                // type.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the type manager assoicated with the schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // The type manager comes from the MsgHead namespace, not from this Forskrivning
                // namespace. Every load, parse and conversion in this file uses that same
                // instance.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the XML document to a file.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Saves Untyped, the element this wrapper currently points to, including any edits
            // made through the typed properties.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// Saves the XML document to a TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// Saves the XML document to a XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Loads an Brystprotese from a given file.
        /// </summary>
        public static Brystprotese Load(string xmlFile)
        {
            // Each Load and Parse overload builds the result with the same generic pair,
            // Brystprotese over typeVare, and the same type manager.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Brystprotese, typeVare>(xmlFile, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Loads an Brystprotese from a given file.
        /// </summary>
        public static Brystprotese Load(global::System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Brystprotese, typeVare>(xmlFile, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Parses an Brystprotese from given xml.
        /// </summary>
        public static Brystprotese Parse(string xml)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Brystprotese, typeVare>(xml, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates a new copy of Brystprotese.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // The content is cloned first and then wrapped, so the new Brystprotese shares no XML
            // nodes with this one. Edits to either do not reach the other.
            return new Brystprotese(((typeVare)(Content.Clone())));
        }
        
        /// <summary>
        /// The parameter has the same name as the field. Inside this method, plain ContentField
        /// means the argument, and this.ContentField means the field.
        /// </summary>
        private void SetInnerType(typeVare ContentField)
        {
            // Stores what GetCloneIfRooted returns, which may be a copy instead of the passed
            // object. This must happen before SetName, which reads the stored field.
            this.ContentField = ((typeVare)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField)));
            // Runs after the field is assigned so the name is applied to the content actually
            // kept. In the other order it would touch the argument, or a null field.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// Returns the type of content model in this schema element particle.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
        
        global::System.Xml.Linq.XElement IPrescribableObject.UnTyped
        {
            get
            {
                // Gives the prescribable interface the same element as Untyped, not a copy.
                return Untyped;
            }
        }
        
        /// <summary>
        /// Returns a copy of this item with price, supplier, reimbursement and product info
        /// cleared, keeping only Nr and Navn. This instance is left unchanged.
        /// </summary>
        public Brystprotese GetStrippedClone()
        {
            // Clones before clearing, so the four assignments below affect only the copy.
            // Assigning on this would strip the original.
            var newObj = (Brystprotese)Clone();
            newObj.ProduktInfoVare = null;
            newObj.Leverandor = null;
            // Clear removes every PrisVare element from the copy; assigning null would only drop
            // the cached list wrapper.
            newObj.PrisVare.Clear();
            newObj.Refusjon = null;
            return newObj;
        }
    }
}
