/*
 * Wraps one Legemiddelforslag XML element in the m30 2013-10-08 namespace as a typed object. The
 * string property reads and writes a child element through the base element, while the four list
 * properties lazily create XSimpleList or XTypedList views bound to this element and a child name.
 * The type constructor fills a shared name-to-type dictionary and a sequence content model, which
 * the IXMetaData members hand to the typing layer, so the child order VirkestoffnavnForm,
 * RefLegemiddelVirkestoff, RefLegemiddelMerkevare, Oppmerksomhet, Doseringsforslag is known.
 * Loading, parsing, saving, cloning and XElement casts go to FmTypedServices with the MsgHead
 * V2006_05_24 type manager, and a constructor plus an implicit operator copy content from the
 * DEPRECATED.V2011_01_01 Legemiddelforslag.
 */
#pragma warning disable 1591

using System.Linq;

namespace FM.Common.DataModel.M30.V2013_10_08 {
    
    
    /// <summary>
    ///Type for representing a Dosering for a Legemiddel reseptkode 1
    ///</summary>
    public class Legemiddelforslag : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list view over the RefLegemiddelVirkestoff child elements; it is created on the
        /// first get and set back to null when the property is assigned null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefLegemiddelVirkestoffField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefLegemiddelMerkevareField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Stds.CV> OppmerksomhetField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Doseringsforslag> DoseringsforslagField;
        
        /// <summary>
        /// Shared by every instance; maps each child element name to its CLR type and is filled
        /// once, by BuildElementDictionary in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the expected child elements, built once and returned from GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Casts an untyped XElement to this type through FmTypedServices, resolving child types
        /// with the MsgHead V2006_05_24 type manager.
        /// </summary>
        public static explicit operator Legemiddelforslag(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Legemiddelforslag>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// adds to it; Dictionary.Add throws on a repeated key, so the build happens exactly once
        /// here.
        /// </summary>
        static Legemiddelforslag() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The five named entries follow the order in which the children are expected to appear
            // inside the element.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Starts with no cached list views; each list field is created on its first read.
        /// </summary>
        public Legemiddelforslag() {
        }
        
        /// <summary>
        ///Used to represent for Virkestoffliste/Virkestoff. Concatenation of Virkestoff name and form, i.e. &quot;Citalopram + Paracetamol Tabltt&quot;.
        ///</summary>
        public string VirkestoffnavnForm {
            // Reads the VirkestoffnavnForm child and parses its text with the built-in XML Schema
            // string datatype.
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Writes the value into the VirkestoffnavnForm child using the same string datatype as
            // the getter.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///A list of ids pointing to Virkestoff
        ///</summary>
        public System.Collections.Generic.IList<string> RefLegemiddelVirkestoff {
            get {
                // The first read builds an empty view bound to this element, so the getter does
                // not return null; items are handled with the IDREF datatype.
                if ((RefLegemiddelVirkestoffField == null)) {
                    RefLegemiddelVirkestoffField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, System.Xml.Linq.XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return RefLegemiddelVirkestoffField;
            }
            set {
                // Assigning null only clears the cached field; nothing in this branch touches
                // child elements, and the next get builds a new view.
                if ((value == null)) {
                    RefLegemiddelVirkestoffField = null;
                }
                else {
                    // With no cached view, Initialize builds one from the given values; otherwise
                    // the values are passed to SetList on the existing view.
                    if ((RefLegemiddelVirkestoffField == null)) {
                        RefLegemiddelVirkestoffField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, System.Xml.Linq.XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RefLegemiddelVirkestoffField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///A list of ids pointing to Merkevare
        ///</summary>
        public System.Collections.Generic.IList<string> RefLegemiddelMerkevare {
            get {
                // Same lazy pattern as RefLegemiddelVirkestoff, over RefLegemiddelMerkevare
                // children with the IDREF datatype.
                if ((RefLegemiddelMerkevareField == null)) {
                    RefLegemiddelMerkevareField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return RefLegemiddelMerkevareField;
            }
            set {
                // Null clears only the cached field, as for RefLegemiddelVirkestoff.
                if ((value == null)) {
                    RefLegemiddelMerkevareField = null;
                }
                else {
                    if ((RefLegemiddelMerkevareField == null)) {
                        RefLegemiddelMerkevareField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RefLegemiddelMerkevareField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Used to represent for Virkestoffliste/Virkestoff/Merknad.
        ///</summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Stds.CV> Oppmerksomhet {
            get {
                if ((OppmerksomhetField == null)) {
                    // The typed list takes the shared type manager so each Oppmerksomhet child is
                    // handled as a CV.
                    OppmerksomhetField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Stds.CV>(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return OppmerksomhetField;
            }
            set {
                // Null resets the cached field; a non-null value goes to Initialize or SetList,
                // depending on whether a view already exists.
                if ((value == null)) {
                    OppmerksomhetField = null;
                }
                else {
                    if ((OppmerksomhetField == null)) {
                        OppmerksomhetField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Stds.CV>.Initialize(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(OppmerksomhetField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Doseringsforslag children follow the same lazy creation and null-reset rules as the
        /// other list properties.
        /// </summary>
        public System.Collections.Generic.IList<Doseringsforslag> Doseringsforslag {
            get {
                if ((DoseringsforslagField == null)) {
                    DoseringsforslagField = new Xml.Schema.Linq.XTypedList<Doseringsforslag>(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return DoseringsforslagField;
            }
            set {
                if ((value == null)) {
                    DoseringsforslagField = null;
                }
                else {
                    if ((DoseringsforslagField == null)) {
                        DoseringsforslagField = Xml.Schema.Linq.XTypedList<Doseringsforslag>.Initialize(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(DoseringsforslagField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member exposing the shared name-to-type map built in the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema name of this type, in the same m30 2013-10-08 namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.FileSchemaSet;
            }
        }
        
        /// <summary>
        /// Same type manager instance as the cast and the typed lists use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying untyped element through FmTypedServices.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse both build instances through FmTypedServices, with this type as the type
        /// argument.
        /// </summary>
        public static Legemiddelforslag Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelforslag>(xmlFile);
        }

        public static Legemiddelforslag Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelforslag>(xmlFile);
        }

        public static Legemiddelforslag Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Legemiddelforslag>(xml);
        }

        /// <summary>
        /// Cloning is delegated to FmTypedServices for this instance.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Legemiddelforslag>(this);
        }

        /// <summary>
        /// Pairs each child name with its type: the three string-valued children map to string,
        /// Oppmerksomhet to CV and Doseringsforslag to Doseringsforslag.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VirkestoffnavnForm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Oppmerksomhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Doseringsforslag));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Copies through the property setters, so on this new instance each non-null list goes
        /// through Initialize, and a null source list only leaves the cached field null. The first
        /// four values are assigned as given, while each Doseringsforslag item is converted by its
        /// own copying constructor. Select needs a non-null source Doseringsforslag list, and the
        /// argument itself must not be null.
        /// </summary>
        public Legemiddelforslag(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Legemiddelforslag legemiddelforslag) {
            VirkestoffnavnForm = legemiddelforslag.VirkestoffnavnForm;
            RefLegemiddelVirkestoff = legemiddelforslag.RefLegemiddelVirkestoff;
            RefLegemiddelMerkevare = legemiddelforslag.RefLegemiddelMerkevare;
            Oppmerksomhet = legemiddelforslag.Oppmerksomhet;
            Doseringsforslag = legemiddelforslag.Doseringsforslag.Select(x => new Doseringsforslag(x)).ToList();
        }

        /// <summary>
        /// Null maps to null, and anything else goes through the copying constructor. For example,
        /// a DEPRECATED.V2011_01_01 instance with two Doseringsforslag items becomes a new instance
        /// with two converted items.
        /// </summary>
        public static implicit operator Legemiddelforslag(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Legemiddelforslag legemiddelforslag) {
            return legemiddelforslag == null ? null : new Legemiddelforslag(legemiddelforslag);
        }
    }
}

#pragma warning restore 1591
