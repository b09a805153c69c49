/*
 * Wraps a LegemidlerIBruk element from the m25 namespace as a typed LINQ to XSD object, so callers
 * read and write its child elements through properties instead of raw XML. The static constructor
 * fills a child-name-to-type dictionary and a sequence content model, and the IXMetaData members
 * hand both to the library. Repeating children (Rolle, EnkeltoppforingLIB, Allergi) sit in list
 * fields bound to this element and created on first use; single children go straight through
 * GetElement and SetElement. Conversion, parsing, loading, saving and cloning all go through
 * FmTypedServices with the MsgHead LinqToXsdTypeManager.Instance.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M25.V2013_10_08
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Children appear in the order Rolle, EnkeltoppforingLIB, Pakkeinfo, Allergi, Merknad, Vikar.
    /// Allergi is taken from the ki namespace and all the others from m25.
    /// </summary>
    public class LegemidlerIBruk : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Stays null until the Rolle getter first runs or the setter gets a non-null list; after
        /// that it stays bound to this element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Rolle> RolleField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<EnkeltoppforingLIB> EnkeltoppforingLIBField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> AllergiField;
        
        /// <summary>
        /// Static, so one dictionary is shared by every instance; it is filled once in the static
        /// constructor and only read after that.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence giving the six child names in schema order; GetContentModel returns it
        /// to the library.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Turns an existing XElement into this type through FmTypedServices, using the same
        /// MsgHead type manager as the rest of the class.
        /// </summary>
        public static explicit operator LegemidlerIBruk(System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<LegemidlerIBruk>(xe, (Xml.Schema.Linq.ILinqToXsdTypeManager)global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static LegemidlerIBruk()
        {
            // Must run before BuildElementDictionary, which adds into this dictionary and would
            // fail on a null field.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The order of entries here is the child order the library gets for this element;
            // Allergi is the only name outside the m25 namespace.
            contentModel = new SequenceContentModelEntity(
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), 
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), 
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), 
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))
            );

        }
        
        public LegemidlerIBruk()
        {
        }
        
        /// <summary>
        /// Repeating Rolle children, read and written through an XTypedList tied to this element.
        /// </summary>
        public System.Collections.Generic.IList<Rolle> Rolle
        {
            get
            {
                // Creating the list on first read means the getter never returns null, even when
                // the XML has no Rolle children.
                if ((RolleField == null)) {
                    RolleField = new Xml.Schema.Linq.XTypedList<Rolle>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                }
                return RolleField;
            }
            set
            {
                // A null value only resets the field, so the next get makes a fresh list over this
                // element.
                if ((value == null)) {
                    RolleField = null;
                }
                else {
                    // The first assignment builds the list from value through Initialize; later
                    // ones keep the same list object and have SetList replace its contents.
                    if ((RolleField == null)) {
                        RolleField = Xml.Schema.Linq.XTypedList<Rolle>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RolleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern as Rolle, bound to EnkeltoppforingLIB children.
        /// </summary>
        public System.Collections.Generic.IList<EnkeltoppforingLIB> EnkeltoppforingLIB
        {
            get
            {
                if ((EnkeltoppforingLIBField == null)) {
                    EnkeltoppforingLIBField = new Xml.Schema.Linq.XTypedList<EnkeltoppforingLIB>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                }
                return EnkeltoppforingLIBField;
            }
            set
            {
                if ((value == null)) {
                    EnkeltoppforingLIBField = null;
                }
                else {
                    if ((EnkeltoppforingLIBField == null)) {
                        EnkeltoppforingLIBField = Xml.Schema.Linq.XTypedList<EnkeltoppforingLIB>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(EnkeltoppforingLIBField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Single Pakkeinfo child; the getter casts whatever GetElement returns for that name.
        /// </summary>
        public Pakkeinfo Pakkeinfo
        {
            get
            {
                return ((Pakkeinfo)(base.GetElement(global::System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern as Rolle, but the element name uses the ki namespace, the same
        /// one given in the dictionary and the content model.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> Allergi
        {
            get
            {
                if ((AllergiField == null)) {
                    AllergiField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                }
                return AllergiField;
            }
            set
            {
                if ((value == null)) {
                    AllergiField = null;
                }
                else {
                    if ((AllergiField == null)) {
                        AllergiField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(AllergiField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Text-only child; the getter parses its content as xs:string through
        /// FmTypedServices.ParseValue.
        /// </summary>
        public string Merknad
        {
            get
            {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // The setter passes the same built-in string datatype, so reads and writes use one
                // type.
                base.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Single Vikar child, typed as CS from the Stds namespace.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Vikar
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Gives the library the shared static dictionary, so an edit made through it would show up
        /// in every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of this element, in the same m25 namespace as most of its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from an element declaration, not from a named complex type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// Same type manager that the properties, the list fields and the explicit conversion use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement, so it writes whatever the
        /// typed properties have stored there.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Builds a new instance from a file path; the TextReader overload and Parse do the same
        /// from a reader and from a string.
        /// </summary>
        public static LegemidlerIBruk Load(string xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        
        public static LegemidlerIBruk Load(System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        
        public static LegemidlerIBruk Parse(string xml)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<LegemidlerIBruk>(xml);
        }
        
        /// <summary>
        /// Copies through FmTypedServices and returns the copy as LegemidlerIBruk under the base
        /// XTypedElement type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<LegemidlerIBruk>(this);
        }
        
        /// <summary>
        /// Runs only from the static constructor. Dictionary.Add throws on a duplicate key, so each
        /// child name may appear here once. Merknad maps to string because it has only text
        /// content.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Rolle));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(EnkeltoppforingLIB));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Pakkeinfo));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Vikar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        /// <summary>
        /// Returns the single static sequence built in the static constructor; no new model is made
        /// per call.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        
        /// <summary>
        /// Plain auto-property held only on this object; none of the XML accessors, Save, Load or
        /// Parse shown here read or write it.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Sender Sender { get; set; }
    }
}
