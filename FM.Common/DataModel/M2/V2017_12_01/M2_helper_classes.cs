/*
 * Two LINQ to XSD style typed wrappers over XElement for elements of the M2 schema namespace. Each
 * class fills static metadata once in its static constructor: a map from child element name to CLR
 * type, and a sequence content model that fixes child order. Both are exposed through IXMetaData
 * for the framework, while the property accessors read and write child elements through GetElement
 * and SetElement. OmsoktLegemiddel also carries a nested Forskrivning document as UTF-8 bytes in
 * ForskrivningB64. Its setters validate a fragment, wrap it and serialize it, and its getters
 * decode, convert and validate that document again on every read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.Framework;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Xsd;
using CS = FM.Common.DataModel.Stds.CS;
using CV = FM.Common.DataModel.Stds.CV;

namespace FM.Common.DataModel.M2.V2017_12_01
{
    /// <summary>
    /// Typed view of the SoknadHelfo element; all data lives in the underlying XElement (Untyped),
    /// and the properties only translate to and from its children.
    /// </summary>
    public class SoknadHelfo : XTypedElement, IXMetaData, IMessage
    {
        /// <summary>
        /// Every child XName is built in this namespace, so it must equal the schema's target
        /// namespace or lookups will not match the document's elements.
        /// </summary>
        const string M2Namespace = "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XTypedList<CV> RelatertDiagnoseField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XSimpleList<string> VedleggField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        public static explicit operator SoknadHelfo(System.Xml.Linq.XElement xe)
        {
            // Wraps an existing XElement in the typed class, using the shared type manager to
            // resolve nested types.
            return FmTypedServices.ToXTypedElement<SoknadHelfo>(xe, LinqToXsdTypeManager.Instance);
        }

        static SoknadHelfo()
        {
            // The dictionary must exist before BuildElementDictionary adds to it. Dictionary.Add
            // throws on a duplicate key, so each child name may be registered only once.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The schema's sequence: LINQ to XSD places each child in this order, whatever order
            // the properties are set in.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Diagnose", M2Namespace)),
                new NamedContentModelEntity(XName.Get("RelatertDiagnose", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Begrunnelse", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Merknad", M2Namespace)),
                new NamedContentModelEntity(XName.Get("UtenforInstitusjon", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Forstegangs", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Oppdatert", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Vedlegg", M2Namespace)),
                new NamedContentModelEntity(XName.Get("SoknadNaringsmiddel", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Soknad3", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Yrkesskade", M2Namespace)),
                new NamedContentModelEntity(XName.Get("Instituert", M2Namespace)),
                new NamedContentModelEntity(XName.Get("RefHjemmel", M2Namespace)),
                new NamedContentModelEntity(XName.Get("LangvarigBehandling", M2Namespace)));
        }

        public SoknadHelfo()
        {
        }

        /// <summary>
        /// Built-in XSD string datatype, looked up on each access, used to parse and serialize the
        /// simple string children.
        /// </summary>
        static XmlSchemaDatatype StringType => XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype;

        static XmlSchemaDatatype BooleanType => XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype;

        public CV Diagnose
        {
            get => (CV)GetElement(XName.Get("Diagnose", M2Namespace));
            set => SetElement(XName.Get("Diagnose", M2Namespace), value);
        }

        public IList<CV> RelatertDiagnose
        {
            get
            {
                // Lazily binds a list to this element and the RelatertDiagnose name, so the same
                // list object is returned on later reads.
                if (RelatertDiagnoseField == null)
                    RelatertDiagnoseField = new XTypedList<CV>(this, LinqToXsdTypeManager.Instance,
                        XName.Get("RelatertDiagnose", M2Namespace));

                return RelatertDiagnoseField;
            }
            set
            {
                // A null value only drops the cached list; this branch leaves the XML children as
                // they are, and the next get builds a fresh list over the same element.
                if (value == null)
                {
                    RelatertDiagnoseField = null;
                    return;
                }

                // With no cached list yet, Initialize creates one already loaded with the given
                // values.
                if (RelatertDiagnoseField == null)
                {
                    RelatertDiagnoseField = XTypedList<CV>.Initialize(this, LinqToXsdTypeManager.Instance, value,
                        XName.Get("RelatertDiagnose", M2Namespace));
                    return;
                }

                // An existing list has its contents replaced by the new values instead of being
                // swapped for a new object.
                FmTypedServices.SetList(RelatertDiagnoseField, value);
            }
        }

        public string Begrunnelse
        {
            // Reads the child's text through the XSD string datatype; the setter writes it back
            // with the same datatype.
            get => FmTypedServices.ParseValue<string>(GetElement(XName.Get("Begrunnelse", M2Namespace)), StringType);
            set => SetElement(XName.Get("Begrunnelse", M2Namespace), value, StringType);
        }

        public string Merknad
        {
            get => FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", M2Namespace)), StringType);
            set => SetElement(XName.Get("Merknad", M2Namespace), value, StringType);
        }

        public CS UtenforInstitusjon
        {
            get => (CS)GetElement(XName.Get("UtenforInstitusjon", M2Namespace));
            set => SetElement(XName.Get("UtenforInstitusjon", M2Namespace), value);
        }

        public CS Forstegangs
        {
            get => (CS)GetElement(XName.Get("Forstegangs", M2Namespace));
            set => SetElement(XName.Get("Forstegangs", M2Namespace), value);
        }

        public bool Oppdatert
        {
            // The value is parsed and written with the XSD boolean datatype.
            get => FmTypedServices.ParseValue<bool>(GetElement(XName.Get("Oppdatert", M2Namespace)), BooleanType);
            set => SetElement(XName.Get("Oppdatert", M2Namespace), value, BooleanType);
        }

        public IList<string> Vedlegg
        {
            get
            {
                // Each string in this list corresponds to one repeated Vedlegg child element.
                if (VedleggField == null)
                    VedleggField = new XSimpleList<string>(this, StringType, XName.Get("Vedlegg", M2Namespace));

                return VedleggField;
            }
            set
            {
                if (value == null)
                {
                    VedleggField = null;
                    return;
                }

                if (VedleggField == null)
                {
                    VedleggField = XSimpleList<string>.Initialize(this, StringType, value,
                        XName.Get("Vedlegg", M2Namespace));
                    return;
                }

                FmTypedServices.SetList(VedleggField, value);
            }
        }

        public SoknadNaringsmiddel SoknadNaringsmiddel
        {
            get => (SoknadNaringsmiddel)GetElement(XName.Get("SoknadNaringsmiddel", M2Namespace));
            set => SetElement(XName.Get("SoknadNaringsmiddel", M2Namespace), value);
        }

        public Soknad3 Soknad3
        {
            get => (Soknad3)GetElement(XName.Get("Soknad3", M2Namespace));
            set => SetElement(XName.Get("Soknad3", M2Namespace), value);
        }

        public Yrkesskade Yrkesskade
        {
            get => (Yrkesskade)GetElement(XName.Get("Yrkesskade", M2Namespace));
            set => SetElement(XName.Get("Yrkesskade", M2Namespace), value);
        }

        public Instituert Instituert
        {
            get => (Instituert)GetElement(XName.Get("Instituert", M2Namespace));
            set => SetElement(XName.Get("Instituert", M2Namespace), value);
        }

        public CV RefHjemmel
        {
            get => (CV)GetElement(XName.Get("RefHjemmel", M2Namespace));
            set => SetElement(XName.Get("RefHjemmel", M2Namespace), value);
        }

        public CS LangvarigBehandling
        {
            get => (CS)GetElement(XName.Get("LangvarigBehandling", M2Namespace));
            set => SetElement(XName.Get("LangvarigBehandling", M2Namespace), value);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary => localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName => XName.Get("SoknadHelfo", M2Namespace);

        /// <summary>
        /// Marks this type as generated from a global schema element, not from a named complex
        /// type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin => SchemaOrigin.Element;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager => LinqToXsdTypeManager.Instance;

        public void Save(string xmlFile)
        {
            // Serializes the underlying XElement, not a copy, so any unsaved property changes are
            // included.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static SoknadHelfo Load(string xmlFile)
        {
            // Loads a document and returns it as the typed root.
            return FmTypedServices.Load<SoknadHelfo>(xmlFile);
        }

        public static SoknadHelfo Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<SoknadHelfo>(xmlFile);
        }

        public static SoknadHelfo Parse(string xml)
        {
            return FmTypedServices.Parse<SoknadHelfo>(xml);
        }

        public override XTypedElement Clone()
        {
            // Returns a new typed wrapper produced by the framework's clone helper.
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// The types registered here must match what the property getters cast to. Vedlegg and
        /// RelatertDiagnose are registered with their item type even though their properties are
        /// lists.
        /// </summary>
        static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Diagnose", M2Namespace), typeof(CV));
            localElementDictionary.Add(XName.Get("RelatertDiagnose", M2Namespace), typeof(CV));
            localElementDictionary.Add(XName.Get("Begrunnelse", M2Namespace), typeof(string));
            localElementDictionary.Add(XName.Get("Merknad", M2Namespace), typeof(string));
            localElementDictionary.Add(XName.Get("UtenforInstitusjon", M2Namespace), typeof(CS));
            localElementDictionary.Add(XName.Get("Forstegangs", M2Namespace), typeof(CS));
            localElementDictionary.Add(XName.Get("Oppdatert", M2Namespace), typeof(bool));
            localElementDictionary.Add(XName.Get("Vedlegg", M2Namespace), typeof(string));
            localElementDictionary.Add(XName.Get("SoknadNaringsmiddel", M2Namespace), typeof(SoknadNaringsmiddel));
            localElementDictionary.Add(XName.Get("Soknad3", M2Namespace), typeof(Soknad3));
            localElementDictionary.Add(XName.Get("Yrkesskade", M2Namespace), typeof(Yrkesskade));
            localElementDictionary.Add(XName.Get("Instituert", M2Namespace), typeof(Instituert));
            localElementDictionary.Add(XName.Get("RefHjemmel", M2Namespace), typeof(CV));
            localElementDictionary.Add(XName.Get("LangvarigBehandling", M2Namespace), typeof(CS));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the static sequence built in the static constructor, the same instance for
            // every object.
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of an OmsoktLegemiddel element whose ForskrivningB64 child holds a complete
    /// Forskrivning XML document as bytes.
    /// </summary>
    public class OmsoktLegemiddel : XTypedElement, IXMetaData
    {
        const string M2Namespace = "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        public static explicit operator OmsoktLegemiddel(System.Xml.Linq.XElement xe)
        {
            return FmTypedServices.ToXTypedElement<OmsoktLegemiddel>(xe, LinqToXsdTypeManager.Instance);
        }

        static OmsoktLegemiddel()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Child order in the serialized element: Uuid, then ForskrivningB64, then
            // ReseptklasseAB.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Uuid", M2Namespace)),
                new NamedContentModelEntity(XName.Get("ForskrivningB64", M2Namespace)),
                new NamedContentModelEntity(XName.Get("ReseptklasseAB", M2Namespace)));
        }

        /// <summary>
        /// Created per instance along with a new service locator. Only GetForskrivning uses it, to
        /// turn the decoded XML back into a typed Forskrivning.
        /// </summary>
        readonly IRootDocumentConverter documentConverter = new RootConverter(new StructureMapServiceLocator());

        public OmsoktLegemiddel()
        {
        }

        static XmlSchemaDatatype StringType => XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype;

        static XmlSchemaDatatype Base64BinaryType => XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype;

        public string Uuid
        {
            get => FmTypedServices.ParseValue<string>(GetElement(XName.Get("Uuid", M2Namespace)), StringType);
            set => SetElement(XName.Get("Uuid", M2Namespace), value, StringType);
        }

        public byte[] ForskrivningB64
        {
            // The base64Binary datatype stores the bytes as base64 text in the XML and decodes
            // them back to raw bytes on read.
            get => FmTypedServices.ParseValue<byte[]>(GetElement(XName.Get("ForskrivningB64", M2Namespace)), Base64BinaryType);
            set => SetElement(XName.Get("ForskrivningB64", M2Namespace), value, Base64BinaryType);
        }

        public ReseptklasseAB ReseptklasseAB
        {
            get => (ReseptklasseAB)GetElement(XName.Get("ReseptklasseAB", M2Namespace));
            set => SetElement(XName.Get("ReseptklasseAB", M2Namespace), value);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary => localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName => XName.Get("OmsoktLegemiddel", M2Namespace);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin => SchemaOrigin.Element;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager => LinqToXsdTypeManager.Instance;

        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static OmsoktLegemiddel Load(string xmlFile)
        {
            return FmTypedServices.Load<OmsoktLegemiddel>(xmlFile);
        }

        public static OmsoktLegemiddel Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<OmsoktLegemiddel>(xmlFile);
        }

        public static OmsoktLegemiddel Parse(string xml)
        {
            return FmTypedServices.Parse<OmsoktLegemiddel>(xml);
        }

        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }

        static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Uuid", M2Namespace), typeof(string));
            localElementDictionary.Add(XName.Get("ForskrivningB64", M2Namespace), typeof(byte[]));
            localElementDictionary.Add(XName.Get("ReseptklasseAB", M2Namespace), typeof(ReseptklasseAB));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare LegemiddelMerkevare
        {
            // Decodes and converts the embedded document on every read. The result is null when
            // there are no bytes or the converter yields null.
            get => GetForskrivning()?.LegemiddelMerkevare;
            set
            {
                // Rejects the value before anything is written: its root must be named
                // LegemiddelMerkevare and it must pass schema validation, or an Exception is
                // thrown.
                ValidateXml(value, "LegemiddelMerkevare");

                // The new Forskrivning holds only this fragment, so assigning it replaces the
                // whole embedded document, including any Legemiddelblanding set before.
                var forskrivning = new FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning
                {
                    LegemiddelMerkevare = value
                };

                // Serializes the XML with its declaration and stores the UTF-8 bytes;
                // GetForskrivning decodes with the same encoding.
                ForskrivningB64 = Encoding.UTF8.GetBytes(
                    forskrivning.Untyped.ToStringWithDeclaration());
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding Legemiddelblanding
        {
            // Same decode path as LegemiddelMerkevare, returning the Legemiddelblanding part of
            // the embedded document.
            get => GetForskrivning()?.Legemiddelblanding;
            set
            {
                // The root must be named Legemiddelblanding and pass schema validation before the
                // bytes are replaced.
                ValidateXml(value, "Legemiddelblanding");

                var forskrivning = new FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning
                {
                    Legemiddelblanding = value
                };

                // Overwrites ForskrivningB64, dropping any LegemiddelMerkevare stored there
                // before.
                ForskrivningB64 = Encoding.UTF8.GetBytes(
                    forskrivning.Untyped.ToStringWithDeclaration());
            }
        }

        /// <summary>
        /// Rebuilds the Forskrivning from the stored bytes on each call. Edits to the returned
        /// object do not reach ForskrivningB64, so changes must go through the property setters.
        /// </summary>
        Forskrivning.V2013_10_08.Forskrivning GetForskrivning()
        {
            // Missing or zero-length bytes give null without parsing, so an empty element reads as
            // "no prescription" instead of a parse error.
            if (ForskrivningB64 == null || ForskrivningB64.Length == 0)
                return null;

            // Reads the bytes as UTF-8 text, matching how the setters encode them, and parses that
            // text as one XML element.
            var document = XElement.Parse(
                Encoding.UTF8.GetString(ForskrivningB64));

            // The converter picks the typed class from the parsed document. The cast throws
            // InvalidCastException if that class is not this Forskrivning type.
            var result = (Forskrivning.V2013_10_08.Forskrivning)documentConverter.ConvertDocument(document);
            if (result != null)
            {
                // The decoded document is held to the same rules as the setters: its root must be
                // Forskrivning and it must validate, or an Exception is thrown.
                ValidateXml(result, "Forskrivning");
                return result;
            }

            return null;
        }

        /// <summary>
        /// Shared by the setters and GetForskrivning. It checks the root's local name first, then
        /// validates against the schema; either failure throws a plain Exception naming the
        /// element.
        /// </summary>
        static void ValidateXml(XTypedElement forskrivning, string elementName)
        {
            if (forskrivning.Untyped.Name.LocalName != elementName)
                throw new Exception(
                    $"Invalid ForskrivningB64 element. It should be a {elementName} message but is {forskrivning.Untyped.Name}");

            // new XElement(...) makes a deep copy, so wrapping it in a document for validation
            // leaves the caller's element and its parent unchanged.
            var xml = new XDocument(new XElement(forskrivning.Untyped));

            var validationResult = new XDocumentValidator().IsValid(xml);
            // IsValid returns a pair: Item1 is the pass flag and Item2 the message put into the
            // exception.
            if (!validationResult.Item1)
                throw new Exception(
                    $"ForskrivningB64 is not valid: {validationResult.Item2}");
        }
    }
}
