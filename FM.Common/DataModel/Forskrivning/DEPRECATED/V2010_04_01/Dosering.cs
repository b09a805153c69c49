/*
 * Binds one XML element to typed properties. Each single-valued property reads or writes a named
 * child element through the base class. The two list properties wrap repeated children in lists
 * tied to this element. A shared name-to-type table, filled once by the static constructor, tells
 * the library which .NET type to build for each child name. Instances come from Load, Parse or the
 * explicit XElement cast, Save writes the underlying untyped element, and the casts, lists and
 * metadata all use the same type manager instance.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    
    public class Dosering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt> DoseFastTidspunktField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov> DoseEtterBehovField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Hands the element to the library together with the same type manager that TypeManager
        /// reports, so this instance's children resolve through the same name-to-type mapping.
        /// </summary>
        public static explicit operator Dosering(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method calls
        /// Add on the field and would throw on null.
        /// </summary>
        static Dosering() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }

        public Dosering() {
        }
        
        /// <summary>
        /// Each element property addresses its child by local name plus the namespace used
        /// throughout this class. The getter and setter must build the same XName, or they would
        /// read and write different children.
        /// </summary>
        public FM.Common.DataModel.Stds.TS Starttidspunkt {
            get {
                return ((FM.Common.DataModel.Stds.TS)(base.GetElement(System.Xml.Linq.XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as Starttidspunkt and also typed TS; only the element name differs.
        /// </summary>
        public FM.Common.DataModel.Stds.TS Sluttidspunkt {
            get {
                return ((FM.Common.DataModel.Stds.TS)(base.GetElement(System.Xml.Linq.XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Returns the child as the Doseringsregel class, whose own metadata describes that child's
        /// contents.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel Doseringsregel {
            get {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel)(base.GetElement(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// The getter creates the wrapper on first use, binding it to this element, the shared type
        /// manager and the DoseFastTidspunkt name, so list changes act on matching children of this
        /// element.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt> DoseFastTidspunkt {
            get {
                if ((this.DoseFastTidspunktField == null)) {
                    this.DoseFastTidspunktField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.DoseFastTidspunktField;
            }
            set {
                // Assigning null only drops the cached wrapper. The next get builds a fresh one
                // bound to this element.
                if ((value == null)) {
                    this.DoseFastTidspunktField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the given items. Otherwise
                    // SetList replaces the contents of the existing wrapper, so a reference
                    // obtained from an earlier get stays bound to this element.
                    if ((this.DoseFastTidspunktField == null)) {
                        this.DoseFastTidspunktField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.DoseFastTidspunktField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy wrapper and null or replace logic as DoseFastTidspunkt, applied to the
        /// DoseEtterBehov children; keep the two in step when changing either.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov> DoseEtterBehov {
            get {
                if ((this.DoseEtterBehovField == null)) {
                    this.DoseEtterBehovField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.DoseEtterBehovField;
            }
            set {
                if ((value == null)) {
                    this.DoseEtterBehovField = null;
                }
                else {
                    if ((this.DoseEtterBehovField == null)) {
                        this.DoseEtterBehovField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.DoseEtterBehovField, value);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // Name the library matches against the XML element for this class. Its namespace must
            // agree with the one every child property uses.
            get {
                return System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the untyped XElement behind this instance, so values set
        /// through the properties are included.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse go through the library's generic entry points, which pick Dosering from
        /// the type argument.
        /// </summary>
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each of the five names may appear only
        /// once; Starttidspunkt and Sluttidspunkt both map to TS.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.TS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.TS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov));
        }
        
        /// <summary>
        /// Returns the library default rather than a sequence, unlike the classes below, so no
        /// fixed child order is declared here.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
