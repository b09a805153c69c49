/*
 * Typed wrappers over LINQ to XML elements for an M96 message: the M96 root holds a StatusSok
 * value and a repeatable Listeelement list, each Listeelement holds a Reseptinfo, a ReseptId, a
 * list of UtleveringsrapportId strings and a NavnUtleverer, and Reseptinfo holds two optional
 * dates, an optional boolean and two CS-typed status elements. Properties read and write child
 * elements of the wrapped element through GetElement and SetElement, so apart from the cached list
 * wrappers the objects keep no copy of the values. Each type fills a static name-to-type
 * dictionary and a sequence content model, and exposes both through IXMetaData together with the
 * shared MsgHead type manager. XRootNamespace pairs an XDocument with the typed object built from
 * its root element, and its Load and Parse methods throw when that root cannot be mapped to a
 * typed element.
 */
namespace dordetor.xmlstds.eresept.m96._2009_03_18 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.IO;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;

    using FM.Common.DataModel.FmTypedParsing; 

    using FM.Common.DataModel.Stds;

    /// <summary>
    /// Typed view of the M96 root element, whose children are one StatusSok followed by any number
    /// of Listeelement entries.
    /// </summary>
    public class M96 : XTypedElement, IXMetaData {

        /// <summary>
        /// Cached list wrapper for the Listeelement children; built lazily by the getter and
        /// dropped when the property is set to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<ListeelementLocalType> ListeelementField;



        /// <summary>
        /// Delegates to FmTypedServices with the same MsgHead type manager instance that every type
        /// here reports through IXMetaData.TypeManager.
        /// </summary>
        public static explicit operator M96(XElement xe) {
            return FmTypedServices.ToXTypedElement<M96>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The getter casts whatever GetElement returns for StatusSok to CS, so the element's type
        /// mapping must yield a CS for that name.
        /// </summary>
        public CS StatusSok {
            get { return (CS)GetElement(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")); }
            set { SetElement(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value); }
        }

        /// <summary>
        /// Returns a list bound to this element and the Listeelement name, rather than a detached
        /// collection of values.
        /// </summary>
        public IList<ListeelementLocalType> Listeelement {
            get {
                // Created on first read, so the getter does not return null; with no Listeelement
                // children the caller gets an empty list bound to this element.
                if ((ListeelementField == null)) {
                    ListeelementField = new XTypedList<ListeelementLocalType>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"));
                }
                return ListeelementField;
            }
            set {
                // Null only clears the cached wrapper; the next read builds a fresh wrapper over
                // whatever Listeelement children the element then has.
                if ((value == null)) {
                    ListeelementField = null;
                }
                else {
                    if ((ListeelementField == null)) {
                        // With no wrapper cached yet, Initialize builds one bound to this element
                        // and seeds it with the given items.
                        ListeelementField = XTypedList<ListeelementLocalType>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"));
                    }
                    else {
                        // With a wrapper already cached, the same wrapper object is kept and the
                        // new items are handed to FmTypedServices.SetList for it.
                        FmTypedServices.SetList<ListeelementLocalType>(ListeelementField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the static dictionary, so every M96 instance shares one name-to-type map.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            // The qualified name M96 is the element name this type is registered under in the
            // schema namespace.
            get { return XName.Get("M96", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            // M96 reports TypeInschemaFile, while the nested ListeelementLocalType and Reseptinfo
            // report ElementInSchemaFile.
            get { return Xml.Schema.Linq.SchemaOrigin.TypeInschemaFile; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Each Save overload writes the wrapped Untyped element through FmTypedServices rather
        /// than through an XDocument, unlike XRootNamespace.Save.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse return a typed M96 built by FmTypedServices from a file path, a reader or
        /// an XML string.
        /// </summary>
        public static M96 Load(string xmlFile) {
            return FmTypedServices.Load<M96>(xmlFile);
        }

        public static M96 Load(TextReader xmlFile) {
            return FmTypedServices.Load<M96>(xmlFile);
        }

        public static M96 Parse(string xml) {
            return FmTypedServices.Parse<M96>(xml);
        }

        /// <summary>
        /// Cloning goes through FmTypedServices, so the copy comes back typed as XTypedElement and
        /// callers must cast it to M96.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Filled once by the static constructor and then only read through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// Runs once before the first use of M96; because Dictionary.Add throws on a repeated key,
        /// each child name can be registered only once.
        /// </summary>
        static M96() {
            BuildElementDictionary();
        }

        private static void BuildElementDictionary() {
            // StatusSok maps to CS and Listeelement to ListeelementLocalType, matching the types
            // the two properties cast to.
            localElementDictionary.Add(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(CS));
            localElementDictionary.Add(XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(ListeelementLocalType));
        }

        /// <summary>
        /// Typed view of one Listeelement child, holding a Reseptinfo, a ReseptId, any number of
        /// UtleveringsrapportId strings and a NavnUtleverer, in that order.
        /// </summary>
        public class ListeelementLocalType : XTypedElement, IXMetaData {

            /// <summary>
            /// Cached wrapper for the repeated UtleveringsrapportId string children, managed the
            /// same way as the Listeelement list on M96.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XSimpleList<string> UtleveringsrapportIdField;

            public static explicit operator ListeelementLocalType(XElement xe) {
                return FmTypedServices.ToXTypedElement<ListeelementLocalType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Complex child: the getter casts the child element to Reseptinfo, which has its own
            /// explicit conversion from XElement.
            /// </summary>
            public Reseptinfo Reseptinfo {
                get { return (Reseptinfo)GetElement(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")); }
                set { SetElement(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value); }
            }

            public string ReseptId {
                // Text content is read through FmTypedServices.ParseValue with the built-in
                // xs:string datatype; the setter writes the value with that same datatype.
                get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
                set { SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            }

            /// <summary>
            /// Simple-value list: each item is one UtleveringsrapportId element whose text is an
            /// xs:string.
            /// </summary>
            public IList<string> UtleveringsrapportId {
                get {
                    if ((UtleveringsrapportIdField == null)) {
                        // Created lazily on first read, so the getter returns an empty bound list
                        // instead of null when no such children exist.
                        UtleveringsrapportIdField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("UtleveringsrapportId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"));
                    }
                    return UtleveringsrapportIdField;
                }
                set {
                    // Null discards only the cached wrapper; the next read rebuilds it over the
                    // current children.
                    if ((value == null)) {
                        UtleveringsrapportIdField = null;
                    }
                    else {
                        if ((UtleveringsrapportIdField == null)) {
                            // First assignment builds the wrapper with Initialize, passing the
                            // string datatype so each item is written as xs:string text.
                            UtleveringsrapportIdField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("UtleveringsrapportId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"));
                        }
                        else {
                            // An existing wrapper is reused and filled through
                            // FmTypedServices.SetList.
                            FmTypedServices.SetList<string>(UtleveringsrapportIdField, value);
                        }
                    }
                }
            }

            public string NavnUtleverer {
                // Same pattern as ReseptId: xs:string parse on read and xs:string write on set.
                get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
                set { SetElement(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                // Returns the nested type's own static dictionary, not the one declared on M96.
                get { return localElementDictionary; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get { return XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"); }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                // Reported as ElementInSchemaFile, in contrast to M96's TypeInschemaFile.
                get { return Xml.Schema.Linq.SchemaOrigin.ElementInSchemaFile; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
            }

            /// <summary>
            /// Same cloning path as M96; the result is typed as XTypedElement.
            /// </summary>
            public override XTypedElement Clone() {
                return FmTypedServices.CloneXTypedElement(this);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

            /// <summary>
            /// Fills the dictionary once before the nested type is first used.
            /// </summary>
            static ListeelementLocalType() {
                BuildElementDictionary();
            }

            /// <summary>
            /// Registers four child names; UtleveringsrapportId maps to string, the type of each
            /// list item, not to a list type.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(Reseptinfo));
                localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(string));
                localElementDictionary.Add(XName.Get("UtleveringsrapportId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(string));
                localElementDictionary.Add(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(string));
            }

            /// <summary>
            /// Sequence model giving the child order Reseptinfo, ReseptId, UtleveringsrapportId,
            /// NavnUtleverer; it is exposed through GetContentModel so the library can place
            /// children in this order.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("UtleveringsrapportId", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"))});

            /// <summary>
            /// Returns the shared static model, the same object for every instance.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }

        /// <summary>
        /// Exposes M96's sequence model, declared just below; static field initializers run before
        /// the static constructor, so it is set before any instance exists.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// M96 children are ordered StatusSok first, then the Listeelement entries.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"))});

    }
}

namespace dordetor.xmlstds.eresept.m96._2009_03_18 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.IO;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;

    using FM.Common.DataModel.FmTypedParsing; 

    using FM.Common.DataModel.Stds;

    /// <summary>
    /// Typed view of the Reseptinfo element: two date children, one boolean child and two CS-typed
    /// status children, each read and written on the wrapped element.
    /// </summary>
    public class Reseptinfo : XTypedElement, IXMetaData {

        public static explicit operator Reseptinfo(XElement xe) {
            return FmTypedServices.ToXTypedElement<Reseptinfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Returns null when the SendtSLVDato child is absent; otherwise its text is parsed with
        /// the built-in xs:date datatype.
        /// </summary>
        public Nullable<DateTime> SendtSLVDato {
            get { XElement val = GetElement(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"));
                if (val == null) {
                    return null;
                }
                else {
                    return FmTypedServices.ParseValue<DateTime>(val, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                } }
            // The nullable value is passed to SetElement with the xs:date datatype, so only the
            // date part is written in xs:date form.
            set { SetElement(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype); }
        }

        /// <summary>
        /// Same absent-means-null rule as SendtSLVDato, applied to SvarSLVDato.
        /// </summary>
        public Nullable<DateTime> SvarSLVDato {
            get { XElement val = GetElement(XName.Get("SvarSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"));
                if (val == null) {
                    return null;
                }
                else {
                    return FmTypedServices.ParseValue<DateTime>(val, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                } }
            set { SetElement(XName.Get("SvarSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype); }
        }

        /// <summary>
        /// Absent child gives null; present text is parsed as xs:boolean, which accepts "true",
        /// "false", "1" and "0", so an element holding "1" reads back as true.
        /// </summary>
        public Nullable<bool> InnvilgetGodkjFritak {
            get { XElement val = GetElement(XName.Get("InnvilgetGodkjFritak", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"));
                if (val == null) {
                    return null;
                }
                else {
                    return FmTypedServices.ParseValue<bool>(val, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                } }
            // Writes the nullable bool with the xs:boolean datatype.
            set { SetElement(XName.Get("InnvilgetGodkjFritak", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype); }
        }

        /// <summary>
        /// Like StatusSok on M96, the child element is cast to CS on read and set as an element on
        /// write.
        /// </summary>
        public CS Status {
            get { return (CS)GetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")); }
            set { SetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value); }
        }

        /// <summary>
        /// Second CS-typed child, read and written the same way as Status.
        /// </summary>
        public CS StatusSoknadSlv {
            get { return (CS)GetElement(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")); }
            set { SetElement(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), value); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            // Returns Reseptinfo's own static map of child names to types.
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get { return XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            // Reported as ElementInSchemaFile, like the nested Listeelement type.
            get { return Xml.Schema.Linq.SchemaOrigin.ElementInSchemaFile; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Cloning goes through FmTypedServices and yields an XTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement(this);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// Fills the dictionary once before Reseptinfo is first used.
        /// </summary>
        static Reseptinfo() {
            BuildElementDictionary();
        }

        /// <summary>
        /// Dates map to DateTime and the flag to bool, the non-nullable types the getters parse
        /// into.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("SvarSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("InnvilgetGodkjFritak", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(bool));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(CS));
            localElementDictionary.Add(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(CS));
        }

        /// <summary>
        /// Child order is SendtSLVDato, SvarSLVDato, InnvilgetGodkjFritak, Status, StatusSoknadSlv.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("SvarSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("InnvilgetGodkjFritak", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18")),
                    new NamedContentModelEntity(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"))});

        /// <summary>
        /// Returns the shared static model for every Reseptinfo instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

namespace dordetor.xmlstds.eresept.m96._2009_03_18 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.IO;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;

    using FM.Common.DataModel.FmTypedParsing; 
    /// <summary>
    /// Document-level holder that keeps an XDocument together with the typed object for its root
    /// element.
    /// </summary>
    public class XRootNamespace {

        /// <summary>
        /// The loaded or constructed document; every Save overload writes this field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;

        /// <summary>
        /// Typed object for the document root; the M96 property exposes it only when it is an M96.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        /// <summary>Gets the root element (of type <see cref="M96"/>) in
        ///				the XML document, if <see cref="M96">M96</see>
        ///				is defined as root in schema definition.
        ///			</summary>
        public M96 M96 {
            // The as-cast yields null when the root was mapped to some other typed element.
            get { return rootObject as M96; }
        }

        /// <summary>
        /// Used only by the static Load and Parse methods, which fill both fields before returning.
        /// </summary>
        private XRootNamespace() {
        }

        /// <summary>
        /// Puts root.Untyped into a new XDocument and keeps root as the typed object; root must not
        /// be null, since Untyped is read from it.
        /// </summary>
        public XRootNamespace(M96 root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Gives direct access to the underlying document.
        /// </summary>
        public XDocument XDocument {
            get { return doc; }
        }

        /// <summary>
        /// Loads the document, maps its root element through FmTypedServices with the MsgHead type
        /// manager, and fails when no typed element results.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(xmlFile);
            XTypedElement rootObject = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null mapping means the root element is not one the type manager knows, so the load
            // ends with LinqToXsdException rather than returning a holder with no typed root.
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }

        /// <summary>
        /// Same steps as the path-only overload, passing the LoadOptions on to XDocument.Load.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(xmlFile, options);
            XTypedElement rootObject = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }

        /// <summary>
        /// Reader overload; same mapping and same exception when the root cannot be mapped.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(textReader);
            XTypedElement rootObject = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }

        /// <summary>
        /// Reader plus LoadOptions; the options reach only XDocument.Load, not the typed mapping.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(textReader, options);
            XTypedElement rootObject = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }

        /// <summary>
        /// XmlReader overload; the document is read from the given reader before the root is
        /// mapped.
        /// </summary>
        public static XRootNamespace Load(XmlReader xmlReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(xmlReader);
            XTypedElement rootObject = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }

        /// <summary>
        /// Parses XML text instead of loading from a source; the root mapping and null check are
        /// the same as in Load.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Parse(text);
            XTypedElement rootObject = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }

        /// <summary>
        /// Text parse with LoadOptions passed to XDocument.Parse.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Parse(text, options);
            XTypedElement rootObject = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }

        /// <summary>
        /// Saves the held XDocument, unlike M96.Save, which writes only the typed element.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }

        public virtual void Save(TextWriter textWriter) {
            doc.Save(textWriter);
        }

        public virtual void Save(XmlWriter writer) {
            doc.Save(writer);
        }

        /// <summary>
        /// Passes SaveOptions through to XDocument.Save, which controls how the output is
        /// formatted.
        /// </summary>
        public virtual void Save(TextWriter textWriter, SaveOptions options) {
            doc.Save(textWriter, options);
        }

        public virtual void Save(string fileName, SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
