/*
 * Gives typed access to a DoseEtterBehov XML element in the 2013-10-08 forskrivning namespace,
 * with one property per child element. The static constructor fills a name-to-type dictionary and
 * then builds a sequence content model, once per type, and the explicit IXMetaData members hand
 * both to LINQ to XSD. Each getter fetches the child XElement by its qualified name and casts it
 * to the property type, and each setter passes the value to SetElement under the same name. Save,
 * Load, Parse and Clone all delegate to FmTypedServices and work on the wrapped untyped XElement.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using Xml.Schema.Linq;
using Wrappers = Xml.Schema.Linq.Wrappers;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    /// <summary>
    /// The same namespace string is repeated in every property, in BuildElementDictionary, in the
    /// content model and in SchemaName. Renaming a child or the namespace means editing all of
    /// these together, or a lookup by name will miss the element.
    /// </summary>
    public class DoseEtterBehov : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps each child element name to the CLR type it is read as. It is filled only by
        /// BuildElementDictionary, and this single static instance is shared by every
        /// DoseEtterBehov.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// Wraps a raw XElement as a DoseEtterBehov through FmTypedServices.ToXTypedElement, using
        /// the shared type manager. A parent's getter applies a cast like this one to the XElement
        /// that GetElement returns.
        /// </summary>
        public static explicit operator DoseEtterBehov(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<DoseEtterBehov>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before the type is first used. The field initializer has already created the
        /// empty dictionary, so the Add calls succeed. A second run would throw, because
        /// Dictionary.Add rejects a key that is already present.
        /// </summary>
        static DoseEtterBehov()
        {
            BuildElementDictionary();
            // The seven names are listed in the order this sequence expects. Each name must also
            // be a key added in BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
            );
        }
        public DoseEtterBehov() {
        }
        /// <summary>
        /// Six of the seven children, this one among them, are PQ values. The getter casts the
        /// found XElement to PQ, and the setter stores the object under the same name.
        /// </summary>
        public PQ Mengde
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public PQ Intervall
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// The only child with a complex type other than PQ. The cast runs the explicit XElement
        /// operator that Infusjonshastighet declares.
        /// </summary>
        public Infusjonshastighet Infusjonshastighet
        {
            get {
                return ((Infusjonshastighet)(base.GetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public PQ DoseDognMaks
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public PQ DoseTidsromMaks
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public PQ Tidsrom
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public PQ DoseIntervallMin
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Returns the static dictionary itself, so a change made through it affects every
        /// instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get {
                return XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        /// <summary>
        /// Reports SchemaOrigin.XSD, whereas Infusjonshastighet in the same namespace reports
        /// Fragment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get {
                return SchemaOrigin.XSD;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// The three Save overloads differ only in their target: a file path, a TextWriter or an
        /// XmlWriter. All of them write this.Untyped, the underlying XElement, through
        /// FmTypedServices.
        /// </summary>
        public void Save(string xmlFile) 
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) 
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) 
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse build the instance through FmTypedServices, with this class as the type
        /// argument. Load reads from a path or a TextReader, while Parse takes an XML string.
        /// </summary>
        public static DoseEtterBehov Load(string xmlFile)
        {
            return FmTypedServices.Load<DoseEtterBehov>(xmlFile);
        }

        public static DoseEtterBehov Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<DoseEtterBehov>(xmlFile);
        }

        public static DoseEtterBehov Parse(string xml) 
        {
            return FmTypedServices.Parse<DoseEtterBehov>(xml);
        }

        /// <summary>
        /// The copy comes from FmTypedServices.CloneXTypedElement and is typed as the base
        /// XTypedElement, so callers cast it back to DoseEtterBehov.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called only from the static constructor. Each key is mapped to the type its property
        /// returns.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Infusjonshastighet));
            localElementDictionary.Add(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
        }
        /// <summary>
        /// Assigned once in the static constructor and shared by all instances through
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
