/*
 * Wraps one XML element as a typed LINQ to XSD object whose properties read and write child
 * elements of the underlying XElement. A static constructor runs once per type, filling a shared
 * name-to-type dictionary and a five-entry sequence content model. The IXMetaData members hand
 * these, the element's own qualified name and the type manager back to the library. The four
 * single children go through GetElement and SetElement, and the repeated GyldigForskriver child
 * goes through a lazily created list. Save, Load, Parse and Clone pass straight through to
 * XTypedServices.
 */
namespace FM.Common.DataModel.M2.V2010_07_01 {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    
    public class SoknadOpiod : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<GyldigForskriver> GyldigForskriverField;
        
        /// <summary>
        /// Shared by every instance and filled once by BuildElementDictionary, mapping each child's
        /// qualified name to the type it is read as.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Assigned in the static constructor and returned unchanged by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>Typed access to the LINQ to XSD object model.</summary>
        public static explicit operator SoknadOpiod(XElement xe) {
            // Uses the same type manager instance that TypeManager reports and that the
            // GyldigForskriver list is built with.
            return XTypedServices.ToXTypedElement<SoknadOpiod>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static SoknadOpiod() {
            // Must run only once, because Dictionary.Add throws on a repeated key; the static
            // constructor gives exactly one call per type.
            BuildElementDictionary();
            // Declares the five children as an ordered sequence, and this order is what
            // GetContentModel gives the library.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"))});
        }
        
        public SoknadOpiod() {
        }
        
        public FM.Common.DataModel.Stds.PQ HoyesteDogndose {
            get {
                // The child is looked up by its qualified name in the schema namespace, so the
                // local name alone would not match.
                XElement e = GetElement(XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.PQ)(e));
            }
            set {
                // Stores the value under the same qualified name that the getter reads.
                SetElement(XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Behandlingsplan {
            get {
                XElement e = GetElement(XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS AvhengihetsfareVurdert {
            get {
                XElement e = GetElement(XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Smerteanalyse {
            get {
                XElement e = GetElement(XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        public IList<GyldigForskriver> GyldigForskriver {
            get {
                if ((this.GyldigForskriverField == null)) {
                    // Created on first access and bound to this element and child name, so later
                    // reads reuse the same list object.
                    this.GyldigForskriverField = new XTypedList<GyldigForskriver>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                }
                return this.GyldigForskriverField;
            }
            set {
                // Null only drops the cached list; the next get builds a fresh one.
                if ((value == null)) {
                    this.GyldigForskriverField = null;
                }
                else {
                    if ((this.GyldigForskriverField == null)) {
                        // No list yet, so Initialize builds one bound to this element and fills it
                        // from value.
                        this.GyldigForskriverField = XTypedList<GyldigForskriver>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                    }
                    else {
                        // A list already exists, so SetList puts value's items into it and keeps
                        // the list object that earlier callers may still hold.
                        XTypedServices.SetList<GyldigForskriver>(this.GyldigForskriverField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary itself rather than a copy, so a change to it would
        /// reach every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Uses the same namespace as the child names, with the element's own local name.
                return XName.Get("SoknadOpiod", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>Save the instance to a file</summary>
        public void Save(string xmlFile) {
            // Untyped is the underlying XElement, so each Save overload writes the element's
            // current content.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>Save the instance through a TextWriter</summary>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>Save the instance through an XmlWriter</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>Load an instance from an Xml file.</summary>
        public static SoknadOpiod Load(string xmlFile) {
            // The cast repeats the generic argument and only restates the type.
            return (SoknadOpiod)(XTypedServices.Load<SoknadOpiod>(xmlFile));
        }
        
        /// <summary>Load an instance through a TextReader.</summary>
        public static SoknadOpiod Load(System.IO.TextReader xmlFile) {
            return (SoknadOpiod)(XTypedServices.Load<SoknadOpiod>(xmlFile));
        }
        
        /// <summary>Parse an Xml string to an instance.</summary>
        public static SoknadOpiod Parse(string xml) {
            return (SoknadOpiod)(XTypedServices.Parse<SoknadOpiod>(xml));
        }
        
        /// <summary>Clone the current instance.</summary>
        public override XTypedElement Clone() {
            // Copies through XTypedServices and returns the copy typed as SoknadOpiod behind the
            // base XTypedElement signature.
            return ((SoknadOpiod)(XTypedServices.CloneXTypedElement<SoknadOpiod>(this)));
        }
        
        private static void BuildElementDictionary() {
            // Keys must match the names used by the properties and the content model: Stds types
            // for the four single children and GyldigForskriver for the repeated one.
            localElementDictionary.Add(XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(GyldigForskriver));
        }
        
        #region RootElement implementation
        /// <summary>
        /// Explicit interface member, reachable only through an IXMetaData reference; it returns
        /// the sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        #endregion
    }
}
