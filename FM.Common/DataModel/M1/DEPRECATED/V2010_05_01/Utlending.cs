/*
 * Utlending wraps an XML element with three children in sequence: a boolean ArbeidstakerNorge, a
 * Konvensjonsland of type CS, and an EEA element of this namespace's EEA type. Properties read and
 * write the children by qualified name through GetElement and SetElement. The boolean is exposed
 * as a nullable, so an absent element can be told apart from false. The static constructor
 * registers the three names and types, and the IXMetaData members give the runtime that
 * dictionary, the content model and the shared type manager. The conversion from the V2013_10_08
 * type copies the two simple members directly and rebuilds EEA one member at a time.
 */
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01
{

    public class Utlending : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// A null source returns null. ArbeidstakerNorge and Konvensjonsland are assigned straight
        /// through the setters. EEA is not assigned across as a whole; a new EEA is filled member
        /// by member instead.
        /// </summary>
        public static implicit operator global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending(global::FM.Common.DataModel.M1.V2013_10_08.Utlending utlending)
        {
            if(utlending == null) return null;
            FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending result = new Utlending();
            result.ArbeidstakerNorge = utlending.ArbeidstakerNorge;
            result.Konvensjonsland = utlending.Konvensjonsland;
            // Starts as null, so a source without EEA leads to result.EEA being assigned null
            // rather than an empty EEA element.
            FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.EEA eea = null;
            if (utlending.EEA != null)
            {
                eea = new EEA();
                // The member names differ between the two versions: EEADok is stored as EOSDok,
                // and the Trygdekontor and Gyldighet members change only in letter case.
                eea.EOSDok = utlending.EEA.EEADok;
                eea.EEACardId = utlending.EEA.EEACardId;
                eea.EEAId = utlending.EEA.EEAId;
                eea.EEAtrygdekontorNavn = utlending.EEA.EEATrygdekontorNavn;
                eea.EEAtrygdekontorNr = utlending.EEA.EEATrygdekontorNr;
                eea.EEAgyldighetFra = utlending.EEA.EEAGyldighetFra;
                eea.EEAgyldighet = utlending.EEA.EEAGyldighet;
            }
            result.EEA = eea;
            
            return result;
        }

        /// <summary>
        /// Wraps an existing XElement through this namespace's type manager.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Static name-to-type map shared by every instance. It is created by its initializer
        /// before the static constructor fills it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary
             = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XNamespace.Get(@"http://www.kith.no/xmlstds/eresept/m1/2010-05-01").GetName(@"Utlending");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// ArbeidstakerNorge maps to bool, Konvensjonsland to the CS type, and EEA to this
        /// namespace's EEA type. A repeated name would make Dictionary.Add throw during type
        /// initialization.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get(@"ArbeidstakerNorge", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get(@"Konvensjonsland", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get(@"EEA", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.EEA));
        }

        /// <summary>
        /// Orders the children as ArbeidstakerNorge, Konvensjonsland, EEA. The names must match the
        /// dictionary and the properties exactly.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel
             = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"ArbeidstakerNorge", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"Konvensjonsland", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                 new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get(@"EEA", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),});

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        static Utlending() {
            BuildElementDictionary();
        }

        public Utlending() {
        }

        /// <summary>
        /// Returns null when the element is absent, instead of letting ParseValue run on a missing
        /// element. Otherwise it parses with the XSD boolean datatype, so element text 1 or true
        /// reads as true and 0 or false reads as false. The setter passes the nullable value with
        /// the same datatype.
        /// </summary>
        public bool? ArbeidstakerNorge {
            get {
                XElement e = base.GetElement(XName.Get(@"ArbeidstakerNorge", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if(e == null) return null;
                return ((bool?)XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set {
                base.SetElement(XName.Get(@"ArbeidstakerNorge", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// The getter casts the GetElement result to CS; the setter stores it under the same name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Konvensjonsland {
            get {
                return (global::FM.Common.DataModel.Stds.CS)base.GetElement(XName.Get(@"Konvensjonsland", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"Konvensjonsland", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Typed as this namespace's EEA, which matches the dictionary entry and the object that
        /// the conversion above builds.
        /// </summary>
        public FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.EEA EEA {
            get {
                return (FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.EEA)base.GetElement(XName.Get(@"EEA", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set {
                base.SetElement(XName.Get(@"EEA", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// The Save overloads write the Untyped element, including any nested EEA content.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load from a path or a TextReader, and Parse from a string, each return a typed
        /// Utlending.
        /// </summary>
        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending>(xmlFile);
        }

        public static FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Utlending>(xml);
        }

        /// <summary>
        /// Copies through CloneXTypedElement; the result is typed as XTypedElement.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    }
}
