/*
 * Wraps three XML elements of one output namespace in typed classes: a libOverlap result with
 * status fields and a matches block, the matches block holding a repeating list of matchItem
 * entries, and each matchItem carrying a type, a confidence and two medication children. Each
 * class keeps its data in the underlying XElement, and its properties read and write named
 * children through GetElement and SetElement. A static dictionary, filled once in each class's
 * static constructor, maps child element names to wrapper types for the Xml.Schema.Linq metadata
 * interface. Loading, parsing, saving and cloning all hand off to FmTypedServices, with the
 * MsgHead type manager instance passed along or exposed through IXMetaData.
 */
using System;
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Sybevel.Output
{
    /// <summary>
    /// Typed view of the libOverlap element, with five optional child properties that all read and
    /// write through the wrapped XElement and keep no copies of their own.
    /// </summary>
    public class libOverlap : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Turns an untyped element into a libOverlap by passing it and the shared type manager to
        /// FmTypedServices, so a cast from XElement and Load or Parse go through the same
        /// conversion helper.
        /// </summary>
        public static explicit operator libOverlap(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<libOverlap>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static libOverlap()
        {
            // The dictionary has to exist before BuildElementDictionary runs, because that method
            // calls Add on it and would throw on a null field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public libOverlap()
        {
        }
        
        public status status
        {
            get
            {
                // Looks the child up by its qualified name, so a status element in any other
                // namespace is not found and the getter returns null.
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("status", "http://www.sybevel.no/epjloeftet/output/2012/10/10"));
                // A missing status child returns null here rather than being passed to the cast to
                // status.
                if ((item == null))
                {
                    return null;
                }
                return ((status)(item));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("status", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        public statusText statusText
        {
            get
            {
                // Unlike status, there is no null check, so an absent statusText child reaches the
                // cast as null and the result depends on that conversion.
                return ((statusText)(GetElement(System.Xml.Linq.XName.Get("statusText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("statusText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        public inputText inputText
        {
            get
            {
                return ((inputText)(GetElement(System.Xml.Linq.XName.Get("inputText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("inputText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        public inputTextRTFMarkup inputTextRTFMarkup
        {
            get
            {
                return ((inputTextRTFMarkup)(GetElement(System.Xml.Linq.XName.Get("inputTextRTFMarkup", "http://www.sybevel.no/epjloeftet/output/2012/10/10"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("inputTextRTFMarkup", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        public matches matches
        {
            get
            {
                // Returns the matches container as a typed wrapper, and its matchItem list edits
                // the children of the same element.
                return ((matches)(GetElement(System.Xml.Linq.XName.Get("matches", "http://www.sybevel.no/epjloeftet/output/2012/10/10"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("matches", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Hands out the static dictionary itself, so any change a caller makes through the
                // interface shows for every libOverlap.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified name that IXMetaData reports for this type; it has to match the
                // element name used in the XML for typed lookup to pick this class.
                return System.Xml.Linq.XName.Get("libOverlap", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Schema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // The same type manager instance used by the explicit conversion, so conversions
                // and metadata both resolve against one manager.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Writes the wrapped XElement returned by Untyped, so whatever the property setters
            // changed is what gets saved.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static libOverlap Load(string xmlFile)
        {
            // Reads the file and converts its root into a libOverlap through FmTypedServices; any
            // read or type error comes from that helper.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<libOverlap>(xmlFile);
        }
        
        public static libOverlap Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<libOverlap>(xmlFile);
        }
        
        public static libOverlap Parse(string xml)
        {
            // Same conversion as Load, but from an XML string instead of a file.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<libOverlap>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Overrides the base clone so the copy comes back as a libOverlap built by
            // FmTypedServices rather than as a base XTypedElement.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<libOverlap>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a repeated name, and inside the static constructor that
            // would make the whole type fail to initialise, so each child name must appear only
            // once.
            localElementDictionary.Add(XName.Get("status", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(status));
            localElementDictionary.Add(XName.Get("statusText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(statusText));
            localElementDictionary.Add(XName.Get("inputText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(inputText));
            localElementDictionary.Add(XName.Get("inputTextRTFMarkup", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(inputTextRTFMarkup));
            localElementDictionary.Add(XName.Get("matches", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(matches));
        }
        
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // No ordered content model is declared for libOverlap, unlike matches, which builds a
            // sequence.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Container element whose only content is a repeating matchItem child, exposed as a live list
    /// bound to this element.
    /// </summary>
    public class matches : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Lazily created list wrapper over the matchItem children, cached per instance so repeated
        /// reads return the same list object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<matchItem> matchItemField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator matches(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<matches>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static matches()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // A sequence with one named entry, matchItem, which declares that the content is made
            // of matchItem children.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("matchItem", "http://www.sybevel.no/epjloeftet/output/2012/10/10"))});
        }
        
        public matches()
        {
        }
        
        public System.Collections.Generic.IList<matchItem> matchItem
        {
            get
            {
                // The list is made on first read and then cached; it is bound to this element and
                // the matchItem name, so adding to it changes the XML.
                if ((this.matchItemField == null))
                {
                    this.matchItemField = new XTypedList<matchItem>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("matchItem", "http://www.sybevel.no/epjloeftet/output/2012/10/10"));
                }
                return this.matchItemField;
            }
            set
            {
                // Setting null only drops the cached list and returns; it does not itself remove
                // any matchItem children from the element.
                if ((value == null))
                {
                    this.matchItemField = null;
                    return;
                }
                if ((this.matchItemField == null))
                {
                    // With no cached list yet, Initialize builds one for this element from the
                    // given items and caches it.
                    this.matchItemField = XTypedList<matchItem>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("matchItem", "http://www.sybevel.no/epjloeftet/output/2012/10/10"));
                    return;
                }
                // With a list already cached, its contents are replaced through SetList, so
                // existing references to that list object stay valid.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.matchItemField, value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("matches", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Schema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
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
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static matches Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matches>(xmlFile);
        }
        
        public static matches Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matches>(xmlFile);
        }
        
        public static matches Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<matches>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<matches>(this);
        }

        private static void BuildElementDictionary()
        {
            // matchItem is the only entry, so a child under any other name finds no wrapper type
            // in this dictionary.
            localElementDictionary.Add(XName.Get("matchItem", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(matchItem));
        }
        
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the static sequence built in the constructor, which is shared by every
            // matches instance.
            return contentModel;
        }
    }
    
    /// <summary>
    /// One match entry with four optional children, where matchType and matchConfidence return null
    /// when absent and the two medication getters cast without checking.
    /// </summary>
    public class matchItem : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator matchItem(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<matchItem>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static matchItem()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public matchItem()
        {
        }
        
        public matchType matchType
        {
            get
            {
                // Looked up by qualified name in the output namespace, the same name that
                // BuildElementDictionary maps to matchType.
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("matchType", "http://www.sybevel.no/epjloeftet/output/2012/10/10"));
                // A missing matchType child returns null here instead of being passed to the cast.
                if ((item == null))
                {
                    return null;
                }
                return ((matchType)(item));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("matchType", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        public matchConfidence matchConfidence
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("matchConfidence", "http://www.sybevel.no/epjloeftet/output/2012/10/10"));
                if ((item == null))
                {
                    return null;
                }
                return ((matchConfidence)(item));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("matchConfidence", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        public medicationLiB medicationLiB
        {
            get
            {
                // There is no null guard, so an absent medicationLiB child goes through the cast
                // as null.
                return ((medicationLiB)(GetElement(System.Xml.Linq.XName.Get("medicationLiB", "http://www.sybevel.no/epjloeftet/output/2012/10/10"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("medicationLiB", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        public medicationText medicationText
        {
            get
            {
                // Same unguarded cast as medicationLiB, here for the medicationText child.
                return ((medicationText)(GetElement(System.Xml.Linq.XName.Get("medicationText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("medicationText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("matchItem", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Schema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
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
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static matchItem Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matchItem>(xmlFile);
        }
        
        public static matchItem Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<matchItem>(xmlFile);
        }
        
        public static matchItem Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<matchItem>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<matchItem>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // The four names must match the property getters' names exactly, or typed lookup and
            // the properties would disagree about a child.
            localElementDictionary.Add(XName.Get("matchType", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(matchType));
            localElementDictionary.Add(XName.Get("matchConfidence", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(matchConfidence));
            localElementDictionary.Add(XName.Get("medicationLiB", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(medicationLiB));
            localElementDictionary.Add(XName.Get("medicationText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(medicationText));
        }
        
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Default content model, as for libOverlap, so no child order is declared for
            // matchItem.
            return ContentModelEntity.Default;
        }
    }
}
