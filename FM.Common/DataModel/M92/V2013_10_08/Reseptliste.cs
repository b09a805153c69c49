/*
 * Typed view over one XML element in the m92 2013-10-08 namespace, with a single Status child and
 * repeating Reseptinfo and Multidosebruker children. The static constructor runs once per type and
 * builds two shared tables. One maps each child name to its typed class, and the other is a
 * sequence model ordering Status, Reseptinfo, Multidosebruker; both are exposed through the
 * explicit IXMetaData members. Status is read and written on the underlying element on every call,
 * while the two list properties cache an XTypedList bound to this element. Conversion, loading,
 * parsing, saving and cloning all delegate to FmTypedServices with the MsgHead V2006_05_24 type
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml;
using System.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M92.V2013_10_08 {
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.M92;
    
    
    /// <summary>
    /// There are no comments for Reseptliste in the schema.
    /// </summary>
    public class Reseptliste : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// There are no comments for ReseptinfoField in the schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Reseptinfo> ReseptinfoField;
        
        /// <summary>
        /// There are no comments for MultidosebrukerField in the schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Multidosebruker> MultidosebrukerField;
        
        /// <summary>
        /// Shared by all instances and filled once by the static constructor;
        /// LocalElementsDictionary hands out this same object, not a copy.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model returned by GetContentModel; its entry order is the order the
        /// three children are expected in.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// There are no comments for Reseptliste in the schema.
        /// </summary>
        public static explicit operator Reseptliste(System.Xml.Linq.XElement xe) {
            // Uses the MsgHead V2006_05_24 type manager rather than one from this namespace; what
            // comes back for a null or mismatched element is decided inside FmTypedServices.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Reseptliste>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        static Reseptliste() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            // Must follow the allocation above, because BuildElementDictionary adds to the field
            // and would fail on a null dictionary.
            BuildElementDictionary();
            // Lists the same three names as the dictionary, so a child added or renamed here must
            // also be changed in BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Multidosebruker", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))});
        }
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Reseptliste() {
        }
        
        /// <summary>
        /// There are no comments for Status element in the schema.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Status {
            get {
                // No field caches Status; each read goes to the underlying XML, so edits made
                // directly on the untyped element show up at once.
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                this.SetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        public System.Collections.Generic.IList<Reseptinfo> Reseptinfo {
            get {
                // Builds the list view lazily on first read, so the getter returns a list object
                // even when the element has no Reseptinfo children.
                if ((this.ReseptinfoField == null)) {
                    this.ReseptinfoField = new Xml.Schema.Linq.XTypedList<Reseptinfo>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                }
                return this.ReseptinfoField;
            }
            set {
                if ((value == null)) {
                    // Only the cached view is dropped; this setter removes no child elements
                    // itself, and the next read builds a new view over this element.
                    this.ReseptinfoField = null;
                }
                else {
                    if ((this.ReseptinfoField == null)) {
                        // With no cached view yet, Initialize creates one bound to this element
                        // and the Reseptinfo name from the items in value.
                        this.ReseptinfoField = Xml.Schema.Linq.XTypedList<Reseptinfo>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                    }
                    else {
                        // With a view already cached, SetList puts value's items into that same
                        // list object, so references handed out earlier still point to the live
                        // list.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.ReseptinfoField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same lazy creation and null and replace rules as Reseptinfo, applied to
        /// Multidosebruker children.
        /// </summary>
        public System.Collections.Generic.IList<Multidosebruker> Multidosebruker {
            get {
                if ((this.MultidosebrukerField == null)) {
                    this.MultidosebrukerField = new Xml.Schema.Linq.XTypedList<Multidosebruker>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Multidosebruker", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                }
                return this.MultidosebrukerField;
            }
            set {
                if ((value == null)) {
                    this.MultidosebrukerField = null;
                }
                else {
                    if ((this.MultidosebrukerField == null)) {
                        this.MultidosebrukerField = Xml.Schema.Linq.XTypedList<Multidosebruker>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Multidosebruker", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.MultidosebrukerField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static table shared by every instance, so changes made through it
                // affect all Reseptliste objects.
                return Reseptliste.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Uses the same namespace as every child name declared in this class.
                return XName.Get("Reseptliste", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.GeneratedCode;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Same type manager as the explicit conversion and both list properties, so all
                // typed wrapping here goes through one manager.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public void Save(string xmlFile) {
            // All three Save overloads write the untyped element behind this object, not the typed
            // wrapper.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static Reseptliste Load(string xmlFile) {
            // Both Load overloads and Parse are handled by FmTypedServices' generic methods with
            // Reseptliste as the target type.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptliste>(xmlFile);
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static Reseptliste Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptliste>(xmlFile);
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static Reseptliste Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Reseptliste>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy comes back typed as the base XTypedElement, so a caller needing Reseptliste
            // members must cast it.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Reseptliste>(this);
        }
        
        /// <summary>
        /// This method is used to populate the table name to type mapping dictionary.
        /// </summary>
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a repeated key, so each child name may be added only once;
            // the static constructor calls this method a single time.
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(Reseptinfo));
            localElementDictionary.Add(XName.Get("Multidosebruker", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(Multidosebruker));
        }
        
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the model built once in the static constructor, not a fresh one.
            return Reseptliste.contentModel;
        }
    }

    
}
