#pragma warning disable 1591

namespace FM.Common.DataModel.Sybevel.Output
{
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Type definition <c>dosageUnit</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class dosageUnit : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Wraps an existing XElement rather than parsing text. ToXTypedElement receives the same
        /// type manager that IXMetaData.TypeManager returns, so casts and later type lookups
        /// resolve through one manager.
        /// </summary>
        public static explicit operator dosageUnit(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<dosageUnit>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Leaves the element without a value, so assign TypedValue before relying on it, because
        /// the getter parses whatever text the element holds.
        /// </summary>
        public dosageUnit()
        {
        }
        
        /// <summary>
        /// Routes the argument through the TypedValue setter, so a constructed instance stores its
        /// text exactly as a later assignment would.
        /// </summary>
        public dosageUnit(string content)
        {
            this.TypedValue = content;
        }
        
        public string TypedValue
        {
            get
            {
                // Nothing is cached here: each read parses the current text of Untyped with the
                // xs:string datatype, so edits made directly to the XElement show up on the next
                // read.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Stores the value as xs:string content. No length or pattern restriction is
                // applied, unlike the matchConfidence setter, which validates.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Must match the element's local name and namespace exactly, because this expanded
                // name is what the type manager uses to pair XML elements with this class.
                return XName.Get("dosageUnit", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reports the type as coming from a global element declaration, not from a named
                // complex type.
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Returns the same manager instance that the explicit cast passes in, so every
                // class here shares one element-to-type map.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes only the wrapped element, through FmTypedServices, to the given file path.
        /// </summary>
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Produces the same output as the path overload, sent to a TextWriter that the caller
        /// supplies.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads a document from a path and returns it typed as dosageUnit through the generic
        /// FmTypedServices.Load.
        /// </summary>
        public static dosageUnit Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<dosageUnit>(xmlFile);
        }
        
        public static dosageUnit Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<dosageUnit>(xmlFile);
        }
        
        /// <summary>
        /// Expects XML markup, not the bare value. To build an instance from a value, use the
        /// string constructor instead.
        /// </summary>
        public static dosageUnit Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<dosageUnit>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // CloneXTypedElement is given dosageUnit as its type argument, which keeps the copy
            // tied to this class even though the signature returns XTypedElement.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<dosageUnit>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The default content model fits because the element carries a simple value and has no
            // child elements to order.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Type definition <c>atcCode</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class atcCode : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Follows the same cast pattern as every class here: the XElement goes to ToXTypedElement
        /// along with the shared type manager.
        /// </summary>
        public static explicit operator atcCode(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<atcCode>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public atcCode()
        {
        }
        
        /// <summary>
        /// Sets the code through TypedValue. Any string is accepted, because the setter applies
        /// only the built-in xs:string datatype.
        /// </summary>
        public atcCode(string content)
        {
            this.TypedValue = content;
        }
        
        public string TypedValue
        {
            get
            {
                // Parses the element text as xs:string on every read, so the value always reflects
                // the live XElement.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Performs no format check on the code, since the built-in string datatype accepts
                // any text.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The XML name comes from this string, not from the class name, so renaming the
                // class leaves the element name atcCode unchanged.
                return XName.Get("atcCode", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Returns the shared manager instance, identical to the one the explicit cast
                // uses.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Takes a file path, whereas Parse takes markup; both end in FmTypedServices with atcCode
        /// as the target type.
        /// </summary>
        public static atcCode Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<atcCode>(xmlFile);
        }
        
        public static atcCode Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<atcCode>(xmlFile);
        }
        
        public static atcCode Parse(string xml)
        {
            // The argument is a complete XML fragment for this element, not the code text itself.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<atcCode>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Copies through CloneXTypedElement with atcCode as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<atcCode>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the default model because the element has simple content and no child
            // sequence.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Type definition <c>frequency</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class frequency : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Converts an XElement through ToXTypedElement with the same type manager reported by
        /// IXMetaData.TypeManager.
        /// </summary>
        public static explicit operator frequency(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<frequency>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public frequency()
        {
        }
        
        /// <summary>
        /// Stores the text through the TypedValue setter, so construction and assignment behave the
        /// same.
        /// </summary>
        public frequency(string content)
        {
            this.TypedValue = content;
        }
        
        public string TypedValue
        {
            get
            {
                // Each read re-parses the element's text as xs:string.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Any string is stored as is; no restriction beyond xs:string is checked.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Local name frequency in the shared output namespace. This must agree with the
                // element name in incoming XML for the type manager to map it here.
                return XName.Get("frequency", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Uses the same type manager as the cast and every other class in this namespace.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the wrapped element to the caller's TextWriter through FmTypedServices.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static frequency Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<frequency>(xmlFile);
        }
        
        /// <summary>
        /// Loads from a TextReader despite the parameter name xmlFile, which holds a reader, not a
        /// path.
        /// </summary>
        public static frequency Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<frequency>(xmlFile);
        }
        
        public static frequency Parse(string xml)
        {
            // Parses markup for a whole frequency element, not the bare frequency text.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<frequency>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Produces a copy through CloneXTypedElement with frequency as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<frequency>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Uses the default content model because the element holds only simple content.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps a boolean element. Unlike the string-valued classes, its text is read with the
    /// xs:boolean datatype, whose lexical forms are true, false, 1 and 0.
    /// </summary>
    public class status : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Casts through ToXTypedElement with the shared type manager, exactly as the string-valued
        /// classes do.
        /// </summary>
        public static explicit operator status(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<status>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public status()
        {
        }
        
        /// <summary>
        /// For example, new status(true) passes true through the setter, which stores it using the
        /// xs:boolean datatype.
        /// </summary>
        public status(bool content)
        {
            this.TypedValue = content;
        }
        
        public bool TypedValue
        {
            get
            {
                // The bool type argument and XmlTypeCode.Boolean go together, and the setter uses
                // the same datatype, so a written value reads back as the same bool.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                // Writes the value with the xs:boolean datatype, so the element text is produced
                // in boolean form rather than through a plain ToString.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Local name status in the shared output namespace. This is what the type manager
                // matches against.
                return XName.Get("status", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reports the type as originating from a global element declaration.
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads a file and types its root as status through FmTypedServices.Load.
        /// </summary>
        public static status Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<status>(xmlFile);
        }
        
        public static status Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<status>(xmlFile);
        }
        
        public static status Parse(string xml)
        {
            // Takes element markup. Passing just true or false here would not be a complete XML
            // element.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<status>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Clones through CloneXTypedElement with status as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<status>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // No child elements to model, so the default content model is returned.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Type definition <c>statusText</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class statusText : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Turns an XElement into a statusText through ToXTypedElement and the shared type manager.
        /// </summary>
        public static explicit operator statusText(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<statusText>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public statusText()
        {
        }
        
        /// <summary>
        /// Sends the text through the TypedValue setter, so constructing with text equals assigning
        /// it afterwards.
        /// </summary>
        public statusText(string content)
        {
            this.TypedValue = content;
        }
        
        public string TypedValue
        {
            get
            {
                // The value is re-read from the element as xs:string on every access.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Stores any string without further restriction.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Local name statusText. This is distinct from status, which is a separate element
                // with a boolean value.
                return XName.Get("statusText", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Shares the single manager instance used by every class here.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads from a path and types the result as statusText.
        /// </summary>
        public static statusText Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<statusText>(xmlFile);
        }
        
        public static statusText Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<statusText>(xmlFile);
        }
        
        /// <summary>
        /// Expects a full statusText element as markup.
        /// </summary>
        public static statusText Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<statusText>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Copies through CloneXTypedElement with statusText as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<statusText>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Uses the default content model because the content is simple text.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Type definition <c>inputText</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class inputText : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Casts through ToXTypedElement with the same manager that TypeManager reports.
        /// </summary>
        public static explicit operator inputText(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<inputText>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public inputText()
        {
        }
        
        /// <summary>
        /// Stores the text by way of the TypedValue setter.
        /// </summary>
        public inputText(string content)
        {
            this.TypedValue = content;
        }
        
        public string TypedValue
        {
            get
            {
                // Each read parses the element's current text as xs:string.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Accepts any string. No length or pattern check is made here.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Local name inputText, which is separate from inputTextRTFMarkup, a different
                // element in the same namespace.
                return XName.Get("inputText", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Returns the same manager instance as the explicit cast.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the wrapped element to the supplied TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads from a path and returns the root typed as inputText.
        /// </summary>
        public static inputText Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<inputText>(xmlFile);
        }
        
        public static inputText Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<inputText>(xmlFile);
        }
        
        /// <summary>
        /// Takes markup for the whole element, not the bare text.
        /// </summary>
        public static inputText Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<inputText>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Clones through CloneXTypedElement with inputText as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<inputText>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The element has simple content, so the default model applies.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Type definition <c>inputTextRTFMarkup</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class inputTextRTFMarkup : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Uses the same cast pattern with the shared type manager.
        /// </summary>
        public static explicit operator inputTextRTFMarkup(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<inputTextRTFMarkup>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public inputTextRTFMarkup()
        {
        }
        
        /// <summary>
        /// The content is kept as a plain string and any markup inside it is not interpreted; LINQ
        /// to XML escapes characters such as &lt; in text when the element is saved.
        /// </summary>
        public inputTextRTFMarkup(string content)
        {
            this.TypedValue = content;
        }
        
        public string TypedValue
        {
            get
            {
                // Parsed as xs:string, so the markup comes back as the same text that was stored,
                // with no conversion.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Stores the markup text with the built-in string datatype and no further check.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Local name inputTextRTFMarkup in the shared output namespace.
                return XName.Get("inputTextRTFMarkup", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Uses the same manager instance as every other class here.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the wrapped element, with its text content escaped as XML, to a file path.
        /// </summary>
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads from a path and types the root as inputTextRTFMarkup.
        /// </summary>
        public static inputTextRTFMarkup Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<inputTextRTFMarkup>(xmlFile);
        }
        
        public static inputTextRTFMarkup Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<inputTextRTFMarkup>(xmlFile);
        }
        
        /// <summary>
        /// Expects XML element markup, not the raw markup string that TypedValue holds.
        /// </summary>
        public static inputTextRTFMarkup Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<inputTextRTFMarkup>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Copies through CloneXTypedElement with inputTextRTFMarkup as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<inputTextRTFMarkup>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Simple content only, so the default content model is returned.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Type definition <c>matchType</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class matchType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Casts through ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator matchType(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<matchType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public matchType()
        {
        }
        
        /// <summary>
        /// Takes a decimal because that is the CLR type for xs:integer. For example, new
        /// matchType(2m) stores the whole number 2, and only whole numbers fall within xs:integer.
        /// </summary>
        public matchType(decimal content)
        {
            this.TypedValue = content;
        }
        
        public decimal TypedValue
        {
            get
            {
                // xs:integer has no fixed bounds, so the framework represents it as decimal rather
                // than int or long; the decimal type argument and XmlTypeCode.Integer must stay
                // paired.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
            set
            {
                // Writes with the xs:integer datatype. No further restriction is checked here,
                // unlike matchConfidence.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Local name matchType in the shared output namespace.
                return XName.Get("matchType", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reports the type as originating from a global element declaration.
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads from a path and returns the root typed as matchType.
        /// </summary>
        public static matchType Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matchType>(xmlFile);
        }
        
        public static matchType Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matchType>(xmlFile);
        }
        
        public static matchType Parse(string xml)
        {
            // Takes element markup, not a number. Use the decimal constructor to build an instance
            // from a value.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<matchType>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Clones through CloneXTypedElement with matchType as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<matchType>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The integer value is simple content, so the default model applies.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Type definition <c>matchConfidence</c> in sybevel.no_epjl&#248;eftet-output_2012-10-10.
    /// </summary>
    public class matchConfidence : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Casts through ToXTypedElement with the shared type manager. No validation against
        /// ZeroTo100Type happens on this path in the shown code.
        /// </summary>
        public static explicit operator matchConfidence(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<matchConfidence>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public matchConfidence()
        {
        }
        
        /// <summary>
        /// Goes through the validating setter, so the argument is checked against ZeroTo100Type at
        /// construction just as on assignment.
        /// </summary>
        public matchConfidence(int content)
        {
            this.TypedValue = content;
        }
        
        public int TypedValue
        {
            get
            {
                // Reads with plain xs:int. Only the setter consults ZeroTo100Type, so text placed
                // in the element by other means is not range-checked here.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(this.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                // The only setter here that validates: the value is checked against
                // ZeroTo100Type.TypeDefinition, and TypedValue is passed as the property name for
                // that check.
                base.SetValueWithValidation(value, "TypedValue", ZeroTo100Type.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Local name matchConfidence in the shared output namespace.
                return XName.Get("matchConfidence", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Information associated with XML schema type declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Returns the same manager instance as the explicit cast.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the element text as it stands, without re-running the setter's validation.
        /// </summary>
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads from a path; the value is read back through the getter, which uses plain xs:int.
        /// </summary>
        public static matchConfidence Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matchConfidence>(xmlFile);
        }
        
        public static matchConfidence Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matchConfidence>(xmlFile);
        }
        
        /// <summary>
        /// Expects matchConfidence element markup, not the bare integer.
        /// </summary>
        public static matchConfidence Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<matchConfidence>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Clones through CloneXTypedElement with matchConfidence as the type argument.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<matchConfidence>(this);
        }
        
        /// <summary>
        /// Content entities for element-only types.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Only a simple integer value and no child elements, so the default content model is
            // returned.
            return ContentModelEntity.Default;
        }
    }
}
#pragma warning restore 1591
