/*
 * Wraps one XML element as a typed object for a branded medication entry. Each scalar property
 * reads or writes a named child element through the base class's GetElement and SetElement. Each
 * repeating child is reached through a list wrapper that is created on first read and bound to
 * this element. The static constructor builds the shared element-name-to-type map and the ordered
 * content model, and the IXMetaData members hand these to the typing framework. The ILegemiddel
 * and IPrescribableObject members give a flattened view, turning coded values into their V
 * strings. GetInstanceForResept, which works on a clone, and
 * RemoveEmptyElementsAndElementsNotUsedInM1, which works in place, strip lists and elements before
 * the data is written into an M1 message.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    using VALMEBEX = global::FM;
    using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24;
    using FmTypedParsing = FM.Common.DataModel.FmTypedParsing;
        using System.Linq;
        using System.Collections.Generic;
        using System;
        using System.IO;
        using System.Xml;
        using System.Xml.Linq;
        using System.Xml.Schema;
        using System.Xml.Serialization;
        using Xml.Schema.Linq;
        using Stds = global::FM.Common.DataModel.Stds;

    /// <summary>
    /// Registers ClientServerApi.FreeTextMedication with the data-contract serializer, so that type
    /// is recognised wherever this type is declared.
    /// </summary>
    [global::System.Runtime.Serialization.KnownType(typeof(ClientServerApi.FreeTextMedication))]
    public class LegemiddelMerkevare : XTypedElement, IXMetaData, ILegemiddel, IPrescribableObject
    {
        /// <summary>
        /// The list backing fields stay null until their property getter first runs. Setting a list
        /// property to null only resets its field, so the next read builds a fresh wrapper.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVilkarField;

        /// <summary>
        /// Wrapper over the repeating Refusjon children. Both pruning methods clear it and then
        /// reset it to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Refusjon> RefusjonField;

        /// <summary>
        /// Wrapper over the repeating SortertVirkestoffMedStyrke children. Both pruning methods
        /// empty it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrkeField;

        /// <summary>
        /// Holds Refvirkestoff values typed as xs:IDREF, the same as RefVilkarField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefvirkestoffField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Reseptgyldighet> ReseptgyldighetField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Hjelpestoff> HjelpestoffField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Preparatomtaleavsnitt> PreparatomtaleavsnittField;

        /// <summary>
        /// Static and shared by every instance. It is filled once by BuildElementDictionary from
        /// the static constructor, with one entry for each of the 21 child element names.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>
        /// Static ordered sequence of the 21 child element names. It is returned unchanged by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Assigned only in RemoveEmptyElementsAndElementsNotUsedInM1, where it serves as the
        /// allowed code list for LegemiddelformKort. It stays null until that method runs.
        /// </summary>
        private IList<CodedValue> allForms;

        /// <summary>
        /// Lets callers write (LegemiddelMerkevare)xe. The conversion goes through
        /// FmTypedServices.ToXTypedElement with the same MsgHead type manager that the list
        /// wrappers and IXMetaData.TypeManager use.
        /// </summary>
        public static explicit operator LegemiddelMerkevare(XElement xe) { return FmTypedParsing.FmTypedServices.ToXTypedElement<LegemiddelMerkevare>(xe, MsgHead.LinqToXsdTypeManager.Instance); }

        public LegemiddelMerkevare() {}

        /// <summary>Getter and setter for Atc.</summary>
        public global::FM.Common.DataModel.Stds.CV Atc
        {
            // Casts the child element to Stds.CV. The ILegemiddel members below test this result
            // for null before reading V.
            get { return (Stds.CV)GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for NavnFormStyrke.</summary>
        public string NavnFormStyrke
        {
            // Parses the child's text with the built-in xs:string datatype. The setter passes the
            // same datatype so the value is written back under that schema type.
            get { return FmTypedParsing.FmTypedServices.ParseValue<string>((GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype)); }
        }

        /// <summary>Getter and setter for Reseptgruppe.</summary>
        public global::FM.Common.DataModel.Stds.CS Reseptgruppe
        {
            // Coded Reseptgruppe child. RemoveEmptyElementsAndElementsNotUsedInM1 keeps it only
            // after checking it against the prescription group code list.
            get { return (Stds.CS)GetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for LegemiddelformKort.</summary>
        public global::FM.Common.DataModel.Stds.CV LegemiddelformKort
        {
            get { return (Stds.CV)GetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for RefVilkar.</summary>
        public IList<string> RefVilkar
        {
            get
            {
                // Creates the wrapper lazily on first read. Because of this, the getter never
                // returns null, even when no RefVilkar child exists.
                if ((this.RefVilkarField == null))
                {
                    // Entries are typed as xs:IDREF, so each string is handled as a reference to
                    // an ID value elsewhere in the document.
                    this.RefVilkarField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefVilkarField;
            }
            set
            {
                // The setter handles three cases. A null value drops the cached wrapper without
                // touching the children. With no wrapper yet, Initialize builds one from the given
                // values. With an existing wrapper, SetList replaces its contents. For example,
                // assigning a two-item list after a read takes the SetList path.
                if ((value == null)) { RefVilkarField = null; return; }
                if ((RefVilkarField == null)) { RefVilkarField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return; }
                FmTypedParsing.FmTypedServices.SetList(RefVilkarField, value);
            }
        }

        /// <summary>Getter and setter for Preparattype.</summary>
        public global::FM.Common.DataModel.Stds.CS Preparattype
        {
            // Coded Preparattype child. It is read by ILegemiddel.PreparatType and IsVaccine, and
            // removed by RemoveEmptyElementsAndElementsNotUsedInM1.
            get { return (Stds.CS)GetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for TypeSoknadSlv.</summary>
        public global::FM.Common.DataModel.Stds.CS TypeSoknadSlv
        {
            // Coded TypeSoknadSlv child. The two pruning methods treat it differently.
            get { return (Stds.CS)GetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for Opioidsoknad.</summary>
        public bool? Opioidsoknad
        {
            // Returns a tri-state value. A missing element gives null instead of false, and
            // otherwise the text is parsed with the xs:boolean datatype.
            get { var x = GetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return x == null ? (bool? ) null : (FmTypedParsing.FmTypedServices.ParseValue<bool>((x), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)); }
            set { SetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)); }
        }

        /// <summary>Getter and setter for Refusjon.</summary>
        public IList<Refusjon> Refusjon
        {
            get
            {
                if ((this.RefusjonField == null))
                {
                    // Bound to this element and the shared type manager, so each item is typed as
                    // Refusjon when read.
                    this.RefusjonField = new XTypedList<Refusjon>(this, MsgHead.LinqToXsdTypeManager.Instance, XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefusjonField;
            }
            set
            {
                if ((value == null)) { RefusjonField = null; return; }
                if ((RefusjonField == null)) { RefusjonField = XTypedList<Refusjon>.Initialize(this, MsgHead.LinqToXsdTypeManager.Instance, value, XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return; }
                FmTypedParsing.FmTypedServices.SetList(RefusjonField, value);
            }
        }

        /// <summary>Getter and setter for PakningByttegruppe.</summary>
        public PakningByttegruppe PakningByttegruppe
        {
            // Typed child element, cast to PakningByttegruppe. Both pruning methods set it to
            // null.
            get { return (PakningByttegruppe)GetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for AdministreringLegemiddel.</summary>
        public AdministreringLegemiddel AdministreringLegemiddel
        {
            get { return (AdministreringLegemiddel)GetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for Id.</summary>
        public string Id
        {
            // Uses the xs:ID datatype. Whether this string is blank decides
            // ILegemiddel.MedicationType and whether ProduktInfo survives pruning.
            get { return FmTypedParsing.FmTypedServices.ParseValue<string>((GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype); }
            set { SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype)); }
        }

        /// <summary>Getter and setter for Varenavn.</summary>
        public string Varenavn
        {
            get { return FmTypedParsing.FmTypedServices.ParseValue<string>((GetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype)); }
        }

        /// <summary>Getter and setter for LegemiddelformLang.</summary>
        public string LegemiddelformLang
        {
            get { return FmTypedParsing.FmTypedServices.ParseValue<string>((GetElement(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype)); }
        }

        /// <summary>Getter and setter for SortertVirkestoffMedStyrke.</summary>
        public IList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrke
        {
            get
            {
                // Same lazy creation as the other list getters. SortertVirkestoffMedStyrke is
                // later emptied with Clear, not set to null.
                if ((this.SortertVirkestoffMedStyrkeField == null))
                {
                    this.SortertVirkestoffMedStyrkeField = new XTypedList<SortertVirkestoffMedStyrke>(this, MsgHead.LinqToXsdTypeManager.Instance, XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.SortertVirkestoffMedStyrkeField;
            }
            set
            {
                if ((value == null)) { SortertVirkestoffMedStyrkeField = null; return; }
                if ((SortertVirkestoffMedStyrkeField == null)) { SortertVirkestoffMedStyrkeField = XTypedList<SortertVirkestoffMedStyrke>.Initialize(this, MsgHead.LinqToXsdTypeManager.Instance, value, XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return; }
                FmTypedParsing.FmTypedServices.SetList(SortertVirkestoffMedStyrkeField, value);
            }
        }

        /// <summary>Getter and setter for Smak.</summary>
        public global::FM.Common.DataModel.Stds.CS Smak
        {
            get { return (Stds.CS)GetElement(XName.Get("Smak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("Smak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for Refvirkestoff.</summary>
        public IList<string> Refvirkestoff
        {
            get
            {
                if ((this.RefvirkestoffField == null))
                {
                    this.RefvirkestoffField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefvirkestoffField;
            }
            set
            {
                if ((value == null)) { RefvirkestoffField = null; return; }
                if ((RefvirkestoffField == null)) { RefvirkestoffField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return; }
                FmTypedParsing.FmTypedServices.SetList(RefvirkestoffField, value);
            }
        }

        /// <summary>Getter and setter for ProduktInfo.</summary>
        public ProduktInfo ProduktInfo
        {
            // ProduktInfo child. It is dropped by both pruning methods only when Id is not blank.
            get { return (ProduktInfo)GetElement(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); }
            set { SetElement(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value); }
        }

        /// <summary>Getter and setter for Reseptgyldighet.</summary>
        public IList<Reseptgyldighet> Reseptgyldighet
        {
            get
            {
                if ((this.ReseptgyldighetField == null))
                {
                    this.ReseptgyldighetField = new XTypedList<Reseptgyldighet>(this, MsgHead.LinqToXsdTypeManager.Instance, XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.ReseptgyldighetField;
            }
            set
            {
                if ((value == null)) { ReseptgyldighetField = null; return; }
                if ((ReseptgyldighetField == null)) { ReseptgyldighetField = XTypedList<Reseptgyldighet>.Initialize(this, MsgHead.LinqToXsdTypeManager.Instance, value, XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return; }
                FmTypedParsing.FmTypedServices.SetList(ReseptgyldighetField, value);
            }
        }

        /// <summary>Getter and setter for Hjelpestoff.</summary>
        public IList<Hjelpestoff> Hjelpestoff
        {
            get
            {
                if ((this.HjelpestoffField == null))
                {
                    this.HjelpestoffField = new XTypedList<Hjelpestoff>(this, MsgHead.LinqToXsdTypeManager.Instance, XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.HjelpestoffField;
            }
            set
            {
                if ((value == null)) { HjelpestoffField = null; return; }
                if ((HjelpestoffField == null)) { HjelpestoffField = XTypedList<Hjelpestoff>.Initialize(this, MsgHead.LinqToXsdTypeManager.Instance, value, XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return; }
                FmTypedParsing.FmTypedServices.SetList(HjelpestoffField, value);
            }
        }

        /// <summary>Getter and setter for Preparatomtaleavsnitt.</summary>
        public IList<Preparatomtaleavsnitt> Preparatomtaleavsnitt
        {
            get
            {
                if ((this.PreparatomtaleavsnittField == null))
                {
                    // The ILegemiddel.SpcLink getter reads from this list. Because the getter
                    // creates the wrapper on demand, that getter never sees a null list.
                    this.PreparatomtaleavsnittField = new XTypedList<Preparatomtaleavsnitt>(this, MsgHead.LinqToXsdTypeManager.Instance, XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.PreparatomtaleavsnittField;
            }
            set
            {
                if ((value == null)) { PreparatomtaleavsnittField = null; return; }
                if ((PreparatomtaleavsnittField == null)) { PreparatomtaleavsnittField = XTypedList<Preparatomtaleavsnitt>.Initialize(this, MsgHead.LinqToXsdTypeManager.Instance, value, XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")); return; }
                FmTypedParsing.FmTypedServices.SetList(PreparatomtaleavsnittField, value);
            }
        }

        /// <summary>
        /// Exposes the static map so the typing framework can look up the CLR type for each child
        /// element name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// Schema element name that this class stands for, in the same namespace as all its
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"); } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Element; } }

        /// <summary>
        /// Returns the same MsgHead type manager instance used by the explicit conversion and by
        /// every XTypedList here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return MsgHead.LinqToXsdTypeManager.Instance; } }



        /// <summary>Save the instance as an Xml <paramref name= "xmlFile" />.</summary>
        public void Save(string xmlFile)
        {
            // Writes Untyped, the underlying XElement. The output therefore reflects every change
            // made through the setters, including the pruning methods.
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>Save the instance to an Xml <paramref name= "tw" />.</summary>
        public void Save(TextWriter tw)
        {
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>Save the instance to an Xml <paramref name= "xmlWriter" />.</summary>
        public void Save(XmlWriter xmlWriter)
        {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>Load an instance from an Xml <paramref name= "xmlFile" />.</summary>
        public static LegemiddelMerkevare Load(string xmlFile)
        {
            // The Load and Parse overloads all defer to the generic FmTypedServices helpers with
            // this type as the target.
            return FmTypedParsing.FmTypedServices.Load<LegemiddelMerkevare>(xmlFile);
        }

        /// <summary>Load an instance from an Xml <paramref name= "xmlFile" />.</summary>
        public static LegemiddelMerkevare Load(TextReader xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<LegemiddelMerkevare>(xmlFile);
        }

        /// <summary>Parse an instance from the string <paramref name= "xml" />.</summary>
        public static LegemiddelMerkevare Parse(string xml)
        {
           return FmTypedParsing.FmTypedServices.Parse<LegemiddelMerkevare>(xml);
        }

        /// <summary>Clone this instance.</summary>
        public override XTypedElement Clone()
        {
            // ILegemiddel.Clone and GetInstanceForResept both go through this override.
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<LegemiddelMerkevare>(this);
        }




        static LegemiddelMerkevare()
        {
            // The dictionary must exist before BuildElementDictionary runs, because its Add calls
            // would otherwise hit a null reference.
            LegemiddelMerkevare.localElementDictionary = new Dictionary<XName, System.Type>();
            LegemiddelMerkevare.BuildElementDictionary();
            // The order in this sequence is the required child order for the element. It matches
            // the order of the properties and the dictionary entries.
            LegemiddelMerkevare.contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Smak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), new NamedContentModelEntity(XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")));
        }

        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so each name must appear once. List
            // children map to their item type, for example string for the IDREF lists.
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Stds.CV));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Stds.CS));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Stds.CV));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Stds.CS));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Stds.CS));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Refusjon));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PakningByttegruppe));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(AdministreringLegemiddel));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(SortertVirkestoffMedStyrke));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Smak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Stds.CS));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(ProduktInfo));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Reseptgyldighet));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Hjelpestoff));
            LegemiddelMerkevare.localElementDictionary.Add(XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Preparatomtaleavsnitt));
        }

        /// <summary>
        /// Returns the static sequence built in the static constructor, so every instance shares
        /// it.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() { return LegemiddelMerkevare.contentModel; }

        /// <summary>
        /// Gives IPrescribableObject callers the raw XElement behind this typed wrapper.
        /// </summary>
        XElement IPrescribableObject.UnTyped { get { return Untyped; } }

        string ILegemiddel.Id { get { return this.Id; } }

        MedicationType ILegemiddel.MedicationType {
            get {
                // Uses IsNullOrWhiteSpace, so an Id of "" or "  " both count as FreeText. Only a
                // visible Id such as "ID_1" gives Merkevare.
                if(!string.IsNullOrWhiteSpace(this.Id))
                {
                    return MedicationType.Merkevare;
                }
                return MedicationType.FreeText;
            }
        }

        /// <summary>
        /// Returns an empty string instead of null when the Atc element is absent.
        /// </summary>
        string ILegemiddel.Atc { get { return this.Atc != null ? this.Atc.V : string.Empty; } }

        /// <summary>
        /// Relies on a cast from Stds.CV to CodedValue. Unlike the Atc member, no null test is made
        /// here.
        /// </summary>
        CodedValue ILegemiddel.LegemiddelformKort { get { return (CodedValue)this.LegemiddelformKort; } }

        string ILegemiddel.NavnFormStyrke { get { return this.NavnFormStyrke; } }

        bool? ILegemiddel.OpioidSoknad { get { return Opioidsoknad; } }

        /// <summary>
        /// Returns the V code, or an empty string when Preparattype is absent. After
        /// RemoveEmptyElementsAndElementsNotUsedInM1 it is always the empty string.
        /// </summary>
        string ILegemiddel.PreparatType { get { return this.Preparattype != null ? this.Preparattype.V : string.Empty; } }

        /// <summary>
        /// The null test runs first, so the == comparison with the Vaksine code only happens on a
        /// present value. After in-place pruning this returns false.
        /// </summary>
        bool ILegemiddel.IsVaccine { get { return this.Preparattype != null && this.Preparattype == CodingSystems.PreparationType.Vaksine; } }

        IList<string> ILegemiddel.ReferanseTilVilkar { get { return this.RefVilkar; } }

        /// <summary>
        /// Returns the V code, or an empty string when Reseptgruppe is absent.
        /// </summary>
        string ILegemiddel.ReseptGruppe { get { return this.Reseptgruppe != null ? this.Reseptgruppe.V : string.Empty; } }

        /// <summary>
        /// Cast to CodedString with no null test, the same as the LegemiddelformKort member.
        /// </summary>
        CodedString ILegemiddel.SoknadsTypeSlv { get { return (CodedString)TypeSoknadSlv; } }

        IList<Refusjon> ILegemiddel.Refusjon { get { return this.Refusjon; } }

        PakningByttegruppe ILegemiddel.PakningByttegruppe { get { return this.PakningByttegruppe; } }

        AdministreringLegemiddel ILegemiddel.AdministreringLegemiddel { get { return this.AdministreringLegemiddel; } }

        ILegemiddel ILegemiddel.Clone()
        {
            // Casts the base-typed result of the public Clone override back to this class.
            return (LegemiddelMerkevare)this.Clone();
        }

        Uri ILegemiddel.SpcLink
        {
            // ExtractSpcLink works on the Preparatomtaleavsnitt list. Both pruning methods empty
            // that list, so a pruned instance has no sections left to extract from.
            get { return this.Preparatomtaleavsnitt.ExtractSpcLink(); }
        }

        /// <summary>Gets a clone with empty list of Refusjon element.</summary>
        public LegemiddelMerkevare GetInstanceForResept()
        {
            // Pruning is applied to the returned copy, so the lists and elements of this instance
            // are not touched by the steps below.
            var med = (LegemiddelMerkevare)this.Clone();

            //Only to avoid any chance of unnecessay instance elements where list will be written to M1 message.
            if (med.Refusjon != null)
            {
                // The order matters. Clear removes the items through the wrapper, while setting
                // the property to null only drops the cached field and leaves the children in
                // place.
                med.Refusjon.Clear();
                med.Refusjon = null;
            }

            // RefVilkar is emptied but kept as a wrapper, unlike Refusjon.
            med.RefVilkar.Clear();

            // Only the NotApply code is dropped. Any other application type stays on the copy.
            if (med.TypeSoknadSlv != null && med.TypeSoknadSlv == CodingSystems.Soknadstype.NotApply)
            {
                med.TypeSoknadSlv = null;
            }

            // These children do not appear on the copy after this point. Their lists are emptied
            // rather than set to null, so later reads still get an empty wrapper.
            med.PakningByttegruppe = null;
            med.AdministreringLegemiddel = null;
            med.SortertVirkestoffMedStyrke.Clear();
            med.Refvirkestoff.Clear();
            med.Reseptgyldighet.Clear();
            med.Hjelpestoff.Clear();
            med.Preparatomtaleavsnitt.Clear();

            // This matches the MedicationType rule. A Merkevare entry with a non-blank Id loses
            // ProduktInfo, while a FreeText entry with a blank Id keeps it.
            if (!string.IsNullOrWhiteSpace(med.Id))
            {
                med.ProduktInfo = null;
            }

            return med;
        }

        /// <summary>Removes empty values from fhis instance and makes sure that elements which are not used in message recieved by other systems are removed.</summary>
        /// <remarks>Should be called before writing content to M1.</remarks>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Fetches the full form code list from the CodingSystemsHelper instance on each call,
            // before LegemiddelformKort is checked against it.
            allForms = CodingSystemsHelper.GetInstance().Form.All;
            this.AdministreringLegemiddel = null;
            // Kept values pass through GetStrippedValue, and the result replaces the element.
            // Coded values with a fixed code list pass through GetStrippedFixedValue with that
            // list instead.
            this.Atc = this.GetStrippedValue (this.Atc);
            this.Hjelpestoff.Clear();
            this.Id = this.GetStrippedValue (this.Id);
            // LegemiddelformKort is checked against allForms. Reseptgruppe, further down, is
            // checked against PrescriptionGroup.All.
            this.LegemiddelformKort = this.GetStrippedFixedValue(this.LegemiddelformKort, allForms);
            this.LegemiddelformLang = this.GetStrippedValue (this.LegemiddelformLang);
            this.NavnFormStyrke = this.GetStrippedValue (this.NavnFormStyrke);
            this.PakningByttegruppe = null;
            this.Preparatomtaleavsnitt.Clear();
            // Clearing Preparattype here makes ILegemiddel.PreparatType return an empty string and
            // IsVaccine return false afterwards.
            this.Preparattype = null;

            // This tests the Id already stripped above. An Id that became blank therefore keeps
            // ProduktInfo, and the instance then reports FreeText.
            if (!string.IsNullOrWhiteSpace(this.Id))
            {
                this.ProduktInfo = null;
            }

            this.RefVilkar.Clear();
            // The wrapper is cleared before being reset to null, because the null setter alone
            // leaves the children in place.
            this.Refusjon.Clear();
            this.Refusjon = null;
            this.Refvirkestoff.Clear();
            // Reseptgruppe is kept only if GetStrippedFixedValue accepts it against the
            // prescription group code list.
            this.Reseptgruppe = this.GetStrippedFixedValue(this.Reseptgruppe, CodingSystems.PrescriptionGroup.All);
            this.Reseptgyldighet.Clear();
            this.Smak = this.GetStrippedValue (this.Smak);
            this.SortertVirkestoffMedStyrke.Clear();
            // Removed unconditionally here, whereas GetInstanceForResept drops it only for the
            // NotApply code.
            this.TypeSoknadSlv = null;
            // Varenavn is the last kept value to be stripped. Call order among these assignments
            // does not matter, apart from Id being stripped before the ProduktInfo test.
            this.Varenavn = this.GetStrippedValue (this.Varenavn);
        }
    }
}
