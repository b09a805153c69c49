/*
 * Wraps two elements that each hold repeated same-named children, as typed views over XElements.
 * Each class keeps its one child name in a shared dictionary and a one-item sequence content
 * model, both built once by its static constructor. The list property hands out an XTypedList
 * bound to the wrapper and the child name, created on first read and kept in a field; the setter
 * either drops that list, builds it from the given items, or refills it through
 * FmTypedServices.SetList. Loading, parsing, casting, saving and cloning go through
 * FmTypedServices, as for FEST.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    
    
    #pragma warning disable 1591
    
    
    /// <summary>
    /// A view over one XElement whose content is a run of OppfLegemiddelMerkevare children; the
    /// only per-instance state is the cached list field.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code.XSD.Xml.Schema.Linq.CodeGenerator.OctopusOutputExtensionEX1", "3.0.99.5")]
    public class KatLegemiddelMerkevare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Null until the list property is first read or set to a non-null value; once created, the
        /// same list object is returned on every read until the setter is given null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<OppfLegemiddelMerkevare> OppfLegemiddelMerkevareField;
        
        /// <summary>
        /// One entry, shared by every instance, mapping the OppfLegemiddelMerkevare name to its
        /// wrapper type; the static constructor builds it once.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts XElement to xtype
        ///
        ///This will not copy the XElement
        ///therefore the xtype element is still linked
        ///
        ///MSDN:The new object still retains a reference to the original XElement or XAttribute
        ///</summary>
        public static explicit operator KatLegemiddelMerkevare(global::System.Xml.Linq.XElement xe) {
            // Uses the same type manager instance that TypeManager returns and that the list
            // property passes to XTypedList.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatLegemiddelMerkevare>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary before BuildElementDictionary adds to it; in the other order the
        /// Add call would hit a null field and the type could not be initialised.
        /// </summary>
        static KatLegemiddelMerkevare() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // A sequence with a single name: the repeated OppfLegemiddelMerkevare children are its
            // only content.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public KatLegemiddelMerkevare() {
        }
        
        public global::System.Collections.Generic.IList<OppfLegemiddelMerkevare> OppfLegemiddelMerkevare {
            get {
                // Created lazily, so a wrapper whose list is never touched builds none; the list
                // is bound to this element, the type manager and the child name.
                if ((this.OppfLegemiddelMerkevareField == null)) {
                    this.OppfLegemiddelMerkevareField = new global::Xml.Schema.Linq.XTypedList<OppfLegemiddelMerkevare>(
                            this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                // Every read after the first returns this same object, so a reference a caller
                // holds stays in step with later reads.
                return this.OppfLegemiddelMerkevareField;
            }
            set {
                // Null drops only the cached list field and makes no call on the XML; the next
                // read builds a fresh list over the same child name.
                if ((value == null)) {
                    this.OppfLegemiddelMerkevareField = null;
                }
                else {
                    if ((this.OppfLegemiddelMerkevareField == null)) {
                        // First non-null set: Initialize builds the list from value, bound to this
                        // element and the child name. For example, setting a two-item list on a
                        // fresh wrapper goes through this branch.
                        this.OppfLegemiddelMerkevareField = global::Xml.Schema.Linq.XTypedList<OppfLegemiddelMerkevare>.Initialize(
                                this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        // Later sets keep the existing list object and hand value to SetList, so
                        // references callers already hold show the new items; setting a one-item
                        // list after the two-item one above refills the same object.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.OppfLegemiddelMerkevareField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the shared dictionary itself; a change made through it would affect every
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Names this element itself, not its OppfLegemiddelMerkevare children, and uses
                // the same namespace as the child name.
                return global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes Untyped, the element that holds the list's children and any edits made through
        /// the list.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile,Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw,Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter,Untyped);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static KatLegemiddelMerkevare Load(string xmlFile) {
            // Follows the same path as the FEST loaders, typed to KatLegemiddelMerkevare through
            // FmTypedServices.Load.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static KatLegemiddelMerkevare Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static KatLegemiddelMerkevare Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatLegemiddelMerkevare>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Returns XTypedElement, so a cast back to KatLegemiddelMerkevare is needed to reach
            // the list property.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KatLegemiddelMerkevare>(this);
        }
        
        private static void BuildElementDictionary() {
            // The only entry; a second Add with the same name would throw and break the type
            // initializer.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfLegemiddelMerkevare));
        }
        
        /// <summary>
        /// Returns the one shared sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Same structure as KatLegemiddelMerkevare, but over repeated OppfHandelsvare children; the
    /// two classes share no state, each having its own static dictionary and content model.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code.XSD.Xml.Schema.Linq.CodeGenerator.OctopusOutputExtensionEX1", "3.0.99.5")]
    public class KatHandelsvare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<OppfHandelsvare> OppfHandelsvareField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts XElement to xtype
        ///
        ///This will not copy the XElement
        ///therefore the xtype element is still linked
        ///
        ///MSDN:The new object still retains a reference to the original XElement or XAttribute
        ///</summary>
        public static explicit operator KatHandelsvare(global::System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatHandelsvare>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// As in KatLegemiddelMerkevare, the dictionary is created before BuildElementDictionary
        /// fills it with its single entry.
        /// </summary>
        static KatHandelsvare() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public KatHandelsvare() {
        }
        
        public global::System.Collections.Generic.IList<OppfHandelsvare> OppfHandelsvare {
            get {
                // Built on first read and then reused; both construction paths pass the same type
                // manager and child name, which must stay in step with each other and with the
                // content model.
                if ((this.OppfHandelsvareField == null)) {
                    this.OppfHandelsvareField = new global::Xml.Schema.Linq.XTypedList<OppfHandelsvare>(
                            this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.OppfHandelsvareField;
            }
            set {
                // Null only clears the cached field; the next read creates a new list over the
                // same child name.
                if ((value == null)) {
                    this.OppfHandelsvareField = null;
                }
                else {
                    if ((this.OppfHandelsvareField == null)) {
                        // The first non-null set builds the list from value through Initialize.
                        this.OppfHandelsvareField = global::Xml.Schema.Linq.XTypedList<OppfHandelsvare>.Initialize(
                                this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        // Later sets refill the existing list through SetList, so lists callers
                        // already hold reflect the new items.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.OppfHandelsvareField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Like every save here, writes the Untyped element, so list edits made through
            // OppfHandelsvare are included.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile,Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw,Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter,Untyped);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static KatHandelsvare Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatHandelsvare>(xmlFile);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static KatHandelsvare Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatHandelsvare>(xmlFile);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static KatHandelsvare Parse(string xml) {
            // Builds from XML text through FmTypedServices.Parse, typed to KatHandelsvare.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatHandelsvare>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KatHandelsvare>(this);
        }
        
        private static void BuildElementDictionary() {
            // Sole dictionary entry, matching the single name in the content model.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfHandelsvare));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Shared sequence from the static constructor; every instance returns the same object.
            return contentModel;
        }
    }
    #pragma warning restore 1591
}
