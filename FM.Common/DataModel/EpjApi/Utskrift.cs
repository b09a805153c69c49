/*
 * Typed wrapper for the Utskrift element. Its content model is a choice among four children:
 * Dosett, AkJournal, AkJournalListe and Vib. Each one-argument constructor fills one branch
 * through its property, while the parameterless one leaves the element empty. As in the other
 * wrappers, the static constructor builds the shared name-to-type dictionary and the content model
 * once, IXMetaData passes them to the Xml.Schema.Linq runtime, and Save, Load, Parse and Clone
 * forward to XTypedServices on the underlying XElement.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using Xml.Schema.Linq.CodeGen;
using Xml.Schema.Linq.RuntimeHelpers;

namespace FM.Common.DataModel.EpjApi {
    public partial class Utskrift : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets a raw XElement be cast to Utskrift, with types resolved through the shared
        /// LinqToXsdTypeManager instance.
        /// </summary>
        public static explicit operator Utskrift(XElement xe) {
            return XTypedServices.ToXTypedElement<Utskrift>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static Utskrift() {
            BuildElementDictionary();
            // Choice rather than sequence: the model lists four alternatives instead of an ordered
            // run, which matches each constructor setting a single property.
            contentModel = new ChoiceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Dosett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("AkJournal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("AkJournalListe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("Vib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Leaves every branch unset; a branch can be filled later through its property.
        /// </summary>
        public Utskrift() {
        }
        
        /// <summary>
        /// The this. qualifier is required because the parameter has the property's name. Without
        /// it the parameter would be assigned to itself and no child element would be set.
        /// </summary>
        public Utskrift(Dosett Dosett) {
            this.Dosett = Dosett;
        }
        
        /// <summary>
        /// Same pattern as the Dosett constructor, filling the AkJournal branch.
        /// </summary>
        public Utskrift(AkJournal AkJournal) {
            this.AkJournal = AkJournal;
        }
        
        /// <summary>
        /// Same pattern, filling the AkJournalListe branch.
        /// </summary>
        public Utskrift(AkJournalListe AkJournalListe) {
            this.AkJournalListe = AkJournalListe;
        }
        
        /// <summary>
        /// Same pattern, filling the Vib branch.
        /// </summary>
        public Utskrift(Vib Vib) {
            this.Vib = Vib;
        }
        
        /// <summary>
        /// Each branch getter casts whatever child element GetElement finds under this name; a
        /// loaded document reveals its chosen branch through which of these four it holds.
        /// </summary>
        public Dosett Dosett {
            get {
                return ((Dosett)(base.GetElement(XName.Get("Dosett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Dosett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public AkJournal AkJournal {
            get {
                return ((AkJournal)(base.GetElement(XName.Get("AkJournal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("AkJournal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public AkJournalListe AkJournalListe {
            get {
                return ((AkJournalListe)(base.GetElement(XName.Get("AkJournalListe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("AkJournalListe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public Vib Vib {
            get {
                return ((Vib)(base.GetElement(XName.Get("Vib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Vib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("Utskrift", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports SchemaOrigin.Library, the same as AkJournalListe and unlike AkJournal.
                return SchemaOrigin.Library;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes Untyped, the underlying XElement, including whichever branch has been set.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads the file and wraps its root element as Utskrift.
        /// </summary>
        public static Utskrift Load(string xmlFile) {
            return XTypedServices.Load<Utskrift>(xmlFile);
        }
        
        public static Utskrift Load(TextReader xmlFile) {
            return XTypedServices.Load<Utskrift>(xmlFile);
        }
        
        public static Utskrift Parse(string xml) {
            return XTypedServices.Parse<Utskrift>(xml);
        }
        
        /// <summary>
        /// Clones through XTypedServices, with the result typed as Utskrift.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Utskrift>(this);
        }
        
        /// <summary>
        /// One entry per choice branch, mapping each element name to its wrapper type.
        /// Dictionary.Add throws on a duplicate key, so this runs once, from the static
        /// constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Dosett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Dosett));
            localElementDictionary.Add(XName.Get("AkJournal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AkJournal));
            localElementDictionary.Add(XName.Get("AkJournalListe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AkJournalListe));
            localElementDictionary.Add(XName.Get("Vib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Vib));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
