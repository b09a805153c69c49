/*
 * Seven typed wrappers over XML elements, built on LINQ to XSD, each giving property access to
 * exactly one child element. Institusjon, Enhet, Avdeling, Post and Distrikt each hold an
 * Organisation child from the message-head namespace. Primaer and Sekundaer each hold a Pasient
 * child from the same epjapi namespace as their own schema name. An XElement enters through a
 * class's explicit conversion, which hands it to LinqToXsdTypeManager.Instance, and the IXMetaData
 * members then report that class's schema name, child types and content order. Each class keeps
 * this metadata in static fields that its static constructor fills once, and all its instances
 * share them.
 */
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Wraps an element named Institusjon in the epjapi namespace whose content is one Organisation
    /// element. The class declares no instance fields of its own, so every read or write goes
    /// through the base class's GetElement and SetElement.
    /// </summary>
    public class Institusjon : XTypedElement, IXMetaData {
        /// <summary>
        /// Maps each child element name to the CLR type it is wrapped as. The field is static, so
        /// one dictionary serves every Institusjon, and a change made through
        /// LocalElementsDictionary affects all of them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the allowed child order that the class reports through GetContentModel. Here it is
        /// a sequence with a single named entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns an untyped XElement into an Institusjon through the shared type manager, for
        /// example (Institusjon)element after loading a document. The type argument decides which
        /// class's metadata is attached to the element.
        /// </summary>
        public static explicit operator Institusjon(XElement xe) {
            return XTypedServices.ToXTypedElement<Institusjon>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type before first use and sets things up in a fixed order: create the
        /// dictionary, fill it, then build the content model. BuildElementDictionary calls Add on
        /// the static field, so it would fail with a null reference if the dictionary were not
        /// assigned first.
        /// </summary>
        static Institusjon() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // This Organisation name must match the one in the property and in
            // BuildElementDictionary. Otherwise lookups and ordering would disagree about which
            // child belongs here.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        /// <summary>
        /// Creates a wrapper without adding any child content itself.
        /// </summary>
        public Institusjon() {
        }
        
        /// <summary>
        /// Reads and writes the single Organisation child. The child is identified by its name in
        /// the message-head namespace, not in this class's own epjapi namespace.
        /// </summary>
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                // The XName carries both local name and namespace, so only an Organisation in the
                // message-head namespace matches this lookup.
                System.Xml.Linq.XElement e = base.GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                // The cast uses Organisation's conversion from XElement and gives a typed view of
                // the element that was found.
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)(e));
            }
            set {
                // Stores the given wrapper under the same qualified name that the getter reads.
                base.SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// Exposes the static name-to-type map to the type manager. Because it is an explicit
        /// interface implementation, it is reachable only through an IXMetaData reference, not as a
        /// public member of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports this class to the type manager as the element Institusjon in the epjapi
        /// namespace. This name is what ties the wrapper to its element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Institusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        /// <summary>
        /// Returns the same cast SchemaOrigin value as every other class in this file; it is passed
        /// on to the library unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return (SchemaOrigin)3;
            }
        }
        
        /// <summary>
        /// Returns the same manager instance the explicit conversion uses, so conversion and
        /// metadata lookups go through one object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Produces a new instance through the library's typed clone helper. Because Institusjon is
        /// the type argument, the result can be cast back to Institusjon and keeps this class's
        /// metadata.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Institusjon>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. A second call would throw, because
        /// Dictionary.Add rejects a key that is already present.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
        }
        
        /// <summary>
        /// Returns the shared sequence model, so every instance hands back the same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Has the same shape as Institusjon but is reported under the schema name Enhet. Its child is
    /// again one Organisation element, so a change to that child's name must be repeated in the
    /// getter, setter, dictionary entry and content model here as well.
    /// </summary>
    public class Enhet : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts a raw XElement to an Enhet. The type argument is the class the element is
        /// wrapped as, so it must name this class.
        /// </summary>
        public static explicit operator Enhet(XElement xe) {
            return XTypedServices.ToXTypedElement<Enhet>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the dictionary before filling it and then builds the content model, the order
        /// BuildElementDictionary depends on.
        /// </summary>
        static Enhet() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Enhet() {
        }
        
        /// <summary>
        /// Reads or replaces the Organisation child. The getter casts whatever element GetElement
        /// returns to the typed Organisation view.
        /// </summary>
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                System.Xml.Linq.XElement e = base.GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)(e));
            }
            set {
                base.SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Identifies this wrapper as Enhet in the epjapi namespace. This string and the
                // class name are the only things that set Enhet apart from the other
                // Organisation-holding wrappers in this file.
                return System.Xml.Linq.XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return (SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clones as Enhet, so the copy keeps this class's metadata.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Enhet>(this);
        }
        
        /// <summary>
        /// Adds the single entry that maps Organisation to its wrapper type; the static constructor
        /// runs it once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Reported as Avdeling and otherwise built like Enhet: one Organisation child, shared static
    /// metadata, and conversion through the shared manager.
    /// </summary>
    public class Avdeling : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps a raw XElement as an Avdeling using the shared type manager.
        /// </summary>
        public static explicit operator Avdeling(XElement xe) {
            return XTypedServices.ToXTypedElement<Avdeling>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same setup order as the other wrappers, because the dictionary must exist before
        /// BuildElementDictionary adds to it.
        /// </summary>
        static Avdeling() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Avdeling() {
        }
        
        /// <summary>
        /// Gives access to the Organisation child by its message-head qualified name, the same name
        /// registered in the dictionary below.
        /// </summary>
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                System.Xml.Linq.XElement e = base.GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)(e));
            }
            set {
                base.SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema name Avdeling is what distinguishes this wrapper's metadata from
                // Enhet, Post and the rest.
                return System.Xml.Linq.XName.Get("Avdeling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return (SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a copy typed as Avdeling rather than as a plain XTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Avdeling>(this);
        }
        
        /// <summary>
        /// Registers exactly one child type; duplicate registration would throw, which is why only
        /// the static constructor calls it.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Reported as Post, with the same single Organisation child and shared metadata as the other
    /// organisation wrappers in this file.
    /// </summary>
    public class Post : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an XElement as a Post; the manager argument matches the one returned from
        /// TypeManager below.
        /// </summary>
        public static explicit operator Post(XElement xe) {
            return XTypedServices.ToXTypedElement<Post>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the map, fills it and then builds the one-entry sequence model, in the order the
        /// Add call requires.
        /// </summary>
        static Post() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Post() {
        }
        
        /// <summary>
        /// The getter and setter both use the message-head Organisation name, keeping reads and
        /// writes on the same child.
        /// </summary>
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                System.Xml.Linq.XElement e = base.GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)(e));
            }
            set {
                base.SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema name reported to the type manager for this class: Post in the epjapi
                // namespace.
                return System.Xml.Linq.XName.Get("Post", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return (SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clones as Post so the copy carries this class's metadata.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Post>(this);
        }
        
        /// <summary>
        /// One entry, Organisation to its wrapper class, added once during static initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Reported as Distrikt and otherwise identical in structure to the other four Organisation
    /// wrappers.
    /// </summary>
    public class Distrikt : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an XElement to a Distrikt through the shared type manager.
        /// </summary>
        public static explicit operator Distrikt(XElement xe) {
            return XTypedServices.ToXTypedElement<Distrikt>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes the static metadata once, dictionary first, since BuildElementDictionary
        /// writes into it.
        /// </summary>
        static Distrikt() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Distrikt() {
        }
        
        /// <summary>
        /// Reads or replaces the Organisation child, matched by local name together with namespace.
        /// </summary>
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                System.Xml.Linq.XElement e = base.GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)(e));
            }
            set {
                base.SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The name Distrikt in the epjapi namespace is what the metadata reports for this
                // class.
                return System.Xml.Linq.XName.Get("Distrikt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return (SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a new Distrikt from the library's typed clone helper.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Distrikt>(this);
        }
        
        /// <summary>
        /// Registers the Organisation child type; called only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps an element named Primaer whose single child is a Pasient element. Unlike the
    /// Organisation wrappers above, the child's name is in the same epjapi namespace as the
    /// wrapper's own schema name.
    /// </summary>
    public class Primaer : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps a raw XElement as a Primaer; Pasient children are later returned through the
        /// Pasient property's cast.
        /// </summary>
        public static explicit operator Primaer(XElement xe) {
            return XTypedServices.ToXTypedElement<Primaer>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the dictionary, fills it and then builds the content model. The one named Pasient
        /// entry must stay in step with the property and BuildElementDictionary.
        /// </summary>
        static Primaer() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"))});
        }
        
        public Primaer() {
        }
        
        /// <summary>
        /// Gets or sets the Pasient child. The getter casts the found element to Pasient, and the
        /// setter stores the given wrapper under the same qualified name.
        /// </summary>
        public Pasient Pasient {
            get {
                System.Xml.Linq.XElement e = base.GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"));
                return ((Pasient)(e));
            }
            set {
                base.SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Reports this class as Primaer in the epjapi namespace, the same namespace used
                // for its Pasient child.
                return System.Xml.Linq.XName.Get("Primaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return (SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clones as Primaer so the copy keeps this class's metadata.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Primaer>(this);
        }
        
        private static void BuildElementDictionary() {
            // Maps the Pasient name to the Pasient class; this is the only child type the wrapper
            // registers.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), typeof(Pasient));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Same structure as Primaer but reported under the schema name Sekundaer; the two differ only
    /// in that name and in the class name.
    /// </summary>
    public class Sekundaer : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an XElement to a Sekundaer through the shared manager.
        /// </summary>
        public static explicit operator Sekundaer(XElement xe) {
            return XTypedServices.ToXTypedElement<Sekundaer>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same initialization order as Primaer: assign the dictionary, fill it, then build the
        /// one-entry sequence.
        /// </summary>
        static Sekundaer() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"))});
        }
        
        public Sekundaer() {
        }
        
        /// <summary>
        /// Reads or writes the Pasient child by its epjapi qualified name, which must match the
        /// dictionary entry and the content model.
        /// </summary>
        public Pasient Pasient {
            get {
                System.Xml.Linq.XElement e = base.GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"));
                return ((Pasient)(e));
            }
            set {
                base.SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema name Sekundaer is what separates this wrapper's metadata from
                // Primaer's.
                return System.Xml.Linq.XName.Get("Sekundaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return (SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a copy typed as Sekundaer.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Sekundaer>(this);
        }
        
        private static void BuildElementDictionary() {
            // Adds the single Pasient entry once during static initialization. A repeated Add of
            // the same key would throw.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01"), typeof(Pasient));
        }
        
        /// <summary>
        /// Returns the shared content model object, so every Sekundaer instance reports the same
        /// one.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
