#pragma warning disable 1591

namespace FM.Common.DataModel.Fest.WebService.V20.Messages {
    using VALMEBEX = global::FM;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// GetM30Response
    /// </summary>
    public class GetM30Response : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response ContentField;
        
        /// <summary>
        /// Creates a new GetM30Response instance.
        /// </summary>
        /// <param name="xe">The underlying Xml.Linq.XElement object.</param>
        public static explicit operator GetM30Response(global::System.Xml.Linq.XElement xe) {
            // Builds the wrapper and the inner m30Response content over the same element.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<GetM30Response, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the GetM30Response class.
        /// </summary>
        public GetM30Response() {
            // Guarantees that ContentField is set, which every forwarding property depends on.
            this.SetInnerType(new global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response());
        }
        
        /// <summary>
        /// Initializes a new instance of GetM30Response which will wrap the supplied
        /// content element.
        /// </summary>
        public GetM30Response(global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response content) {
            // The content may be cloned in SetInnerType, so later changes to the argument may not
            // show up in this message.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // Both the wrapper and its content must point at the new element so that the
            // properties and Save see the same XML.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        public global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Gets or sets the M30Message element.
        /// </summary>
        public string M30Message {
            get {
                // Forwards to the content; M30Message is held as a plain string.
                return this.ContentField.M30Message;
            }
            set {
                this.ContentField.M30Message = value;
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
        
        /// <summary>
        /// Gets or sets the Returkode element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Returkode {
            get {
                // Returkode is a CS element taken from the content.
                return this.ContentField.Returkode;
            }
            set {
                this.ContentField.Returkode = value;
            }
        }
        
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // The metadata is delegated to the inner m30Response type.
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
                return System.Xml.Linq.XName.Get("GetM30Response", "http://slv.no/fest/2.0/messages");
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
        public static GetM30Response Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetM30Response, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response>(xmlFile, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Deserializes the XTypedElement from a TextReader.
        /// </summary>
        /// <param name="xmlFile">A TextReader.</param>
        public static GetM30Response Load(System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetM30Response, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response>(xmlFile, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Deserializes xml markup from file into an XTypedElement object.
        /// </summary>
        /// <param name="xml">A string containing the XML markup to be parsed.</param>
        public static GetM30Response Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<GetM30Response, global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response>(xml, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates a new GetM30Response instance and assigns its inner content.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // A deep copy through the content clone; the result is independent of this instance.
            return new GetM30Response(((global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response)(this.Content.Clone())));
        }
        
        private void SetInnerType(global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response ContentField) {
            // Rooted content is cloned so that wrapping it does not detach it from its existing
            // parent.
            this.ContentField = ((global::FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField)));
            // The content element is renamed to GetM30Response so that it serialises as this
            // message.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Structure comes from the content type, so the wrapper returns the default model.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
#pragma warning restore 1591
