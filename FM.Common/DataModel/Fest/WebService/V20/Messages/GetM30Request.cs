#pragma warning disable 1591

namespace FM.Common.DataModel.Fest.WebService.V20.Messages {
    using VALMEBEX = global::FM;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// GetM30Request
    /// </summary>
    public class GetM30Request : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request ContentField;
        
        /// <summary>
        /// Creates a new GetM30Request instance.
        /// </summary>
        /// <param name="xe">The underlying Xml.Linq.XElement object.</param>
        public static explicit operator GetM30Request(global::System.Xml.Linq.XElement xe) {
            // The two-type overload builds the wrapper and its inner m30Request content over the
            // same element.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<GetM30Request, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the GetM30Request class.
        /// </summary>
        public GetM30Request() {
            // Every instance gets an inner content object here; the members below read
            // ContentField without checking it for null.
            this.SetInnerType(new global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request());
        }
        
        /// <summary>
        /// Initializes a new instance of GetM30Request which will wrap the supplied
        /// content element.
        /// </summary>
        public GetM30Request(global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request content) {
            // The supplied content can be cloned inside SetInnerType, so the wrapper may not hold
            // the instance that was passed in.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // The wrapper and its content must share one XElement, so both are reassigned
            // together; setting only the base would leave the properties reading stale XML.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        public global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Gets or sets the SistOppdatert element.
        /// </summary>
        public System.Nullable<System.DateTime> SistOppdatert {
            get {
                // Every data property forwards to the content object, so the wrapper keeps no
                // state of its own.
                return this.ContentField.SistOppdatert;
            }
            set {
                this.ContentField.SistOppdatert = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Filter element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Filter {
            get {
                return this.ContentField.Filter;
            }
            set {
                this.ContentField.Filter = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the M30Versjon element.
        /// </summary>
        public string M30Versjon {
            get {
                return this.ContentField.M30Versjon;
            }
            set {
                this.ContentField.M30Versjon = value;
            }
        }
        
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Element metadata comes from the inner content type, since this wrapper declares
                // no children of its own.
                return ((global::Xml.Schema.Linq.IXMetaData)(this.Content)).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("GetM30Request", "http://slv.no/fest/2.0/messages");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serializes the XTypedElement element to file.
        /// </summary>
        /// <param name="xmlFile">A string containing the file path.</param>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the XTypedElement to file.
        /// </summary>
        /// <param name="tw">A TextWriter.</param>
        public void Save(System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the XTypedElement to file.
        /// </summary>
        /// <param name="xmlWriter">A XmlWriter.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Deserializes the XTypedElement from file.
        /// </summary>
        /// <param name="xmlFile">A string containing the file path.</param>
        public static GetM30Request Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetM30Request, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request>(xmlFile, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Deserializes the XTypedElement from a TextReader.
        /// </summary>
        /// <param name="xmlFile">A TextReader.</param>
        public static GetM30Request Load(System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetM30Request, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request>(xmlFile, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Deserializes xml markup from file into an XTypedElement object.
        /// </summary>
        /// <param name="xml">A string containing the XML markup to be parsed.</param>
        public static GetM30Request Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<GetM30Request, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request>(xml, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates a new GetM30Request instance and assigns its inner content.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Clones the content and wraps the copy, so the clone shares no XML with the original.
            return new GetM30Request(((global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request)(this.Content.Clone())));
        }
        
        private void SetInnerType(global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request ContentField) {
            // Content that already has a parent is cloned so it is not moved out of the tree that
            // owns it; unparented content is used as given.
            this.ContentField = ((global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField)));
            // Renames the content's element to this message's schema name, GetM30Request.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The default model is used because the structure is defined by the content type, not
            // here.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
#pragma warning restore 1591
