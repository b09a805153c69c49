/*
 * Typed wrapper for the PasientInfo child of M96, holding one Fnr string and a repeated AndreFnr
 * list of strings. Like M96, it keeps its data in the underlying element, fills a two-entry name
 * map and a Fnr-then-AndreFnr sequence model in its static constructor, and reports them through
 * IXMetaData. AndreFnr is an XSimpleList rather than an XTypedList, so each item is the text of
 * one AndreFnr element, converted with the xs:string datatype.
 */
namespace FM.Common.DataModel.M96.V2018_07_01 {
    
    
    public class PasientInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached simple-list wrapper. It is null until the first get, and null again after the
        /// setter receives null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> AndreFnrField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// M96.PasientInfo uses this cast to turn its child element into a PasientInfo.
        /// </summary>
        public static explicit operator PasientInfo(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientInfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The map must be created before BuildElementDictionary adds to it. The content model then
        /// fixes Fnr before AndreFnr.
        /// </summary>
        static PasientInfo() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))});
        }
        
        public PasientInfo() {
        }
        
        /// <summary>
        /// A single string child, read with no null check of its own, the same as the string
        /// properties of ListeelementLocalType.
        /// </summary>
        public string Fnr {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Each item in this list is the string text of one AndreFnr child, so adding a string adds
        /// one AndreFnr element holding that text.
        /// </summary>
        public System.Collections.Generic.IList<string> AndreFnr {
            get {
                if ((this.AndreFnrField == null)) {
                    // Bound to this element, the xs:string datatype and the AndreFnr name; it
                    // takes no type manager because its items are plain strings.
                    this.AndreFnrField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                }
                return this.AndreFnrField;
            }
            // Null only clears the cache and leaves the AndreFnr elements in place. With no
            // wrapper yet, Initialize builds one from the given strings; otherwise SetList
            // replaces the wrapper's content with them.
            set {
                if ((value == null)) {
                    this.AndreFnrField = null;
                }
                else {
                    if ((this.AndreFnrField == null)) {
                        this.AndreFnrField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.AndreFnrField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the shared static map itself, as in M96.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment marks PasientInfo as a part of M96, not a top-level element.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The copy is typed as XTypedElement, so callers cast it back to PasientInfo.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// AndreFnr maps to string, the type of one item, not to a list type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(string));
        }
        
        /// <summary>
        /// Gives the runtime the two-entry Fnr-then-AndreFnr sequence built in the static
        /// constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
