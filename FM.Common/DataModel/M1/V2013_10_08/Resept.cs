/*
 * Wraps a prescription XML element in typed properties, where each getter reads and each setter
 * writes one child element in a single fixed namespace, with simple values converted through
 * built-in XML schema types. A static dictionary maps each child element name to its CLR type and
 * is exposed through the LINQ to XSD metadata interface. Save, Load and Parse hand the underlying
 * XElement to shared FmTypedServices helpers. FixXmlSorting rebuilds the element by copying values
 * into a fresh instance in a fixed sequence, and it drops some values and normalises others on the
 * way. The remaining members classify the prescription and pick out its drug without changing the
 * tree.
 */
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using CV = FM.Common.DataModel.Stds.CV;
// ReSharper disable All

namespace FM.Common.DataModel.M1.V2013_10_08
{
    public class Resept : XTypedElement, IXMetaData, IMessage, IVersionAgnosticResept
    {
        /// <summary>
        /// Holds one entry per child element, built once by the static constructor and shared by
        /// every instance through LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Converts an untyped element into this wrapper through the shared typed-services helper,
        /// using the same type manager that the TypeManager metadata property returns.
        /// </summary>
        public static explicit operator Resept(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Resept>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per type before first use, so the dictionary is complete before any instance
        /// or cast can read it; BuildElementDictionary relies on the empty dictionary created here.
        /// </summary>
        static Resept()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public Resept()
            : base()
        {
        }

        public DateTime Forskrivningsdato
        {
            get
            {
                // The value is read as an XML Schema date, so only the calendar day is
                // significant. Unlike the nullable date below, there is no null check on the
                // element before parsing.
                return FmTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);

            }
        }

        public DateTime Utloper
        {
            get
            {
                // Parsed the same way as Forskrivningsdato, as a schema date taken from a
                // required-style, non-nullable property.
                return FmTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);

            }
        }

        public bool? Vernepliktig
        {
            get
            {
                // This and the other bool? getters return null when the child element is absent,
                // and they parse it as an XML Schema boolean only when it exists.
                XElement elm = this.GetElement(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        public bool? SoktIndividRefusjon
        {
            get
            {
                XElement elm = this.GetElement(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        public bool? Frikort
        {
            get
            {
                XElement elm = this.GetElement(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        public bool? Vergeinnsynsreservasjon
        {
            get
            {
                XElement elm = this.GetElement(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        public bool? TilEgenPraksis
        {
            get
            {
                XElement elm = this.GetElement(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        public bool? RekvLegensNavn
        {
            get
            {
                XElement elm = this.GetElement(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        public string RefNr
        {
            get
            {
                // Reads the text as an XML Schema string, so the value is not converted beyond
                // string handling.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);

            }
        }

        public CV Spesialitet
        {
            get
            {
                // Complex children are cast from the raw child element into their typed wrapper;
                // for this and the following complex properties, an absent element gives whatever
                // the cast yields for null.
                return (CV)this.GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                this.SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public ReseptDokLegemiddel ReseptDokLegemiddel
        {
            get
            {
                return (ReseptDokLegemiddel)this.GetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                this.SetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public ReseptDokHandelsvare ReseptDokHandelsvare
        {
            get
            {
                return (ReseptDokHandelsvare)this.GetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                this.SetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public Instituert Instituert
        {
            get
            {
                return (Instituert)this.GetElement(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                this.SetElement(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public EkspAnm EkspAnm
        {
            get
            {
                return (EkspAnm)this.GetElement(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                this.SetElement(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public Utlending Utlending
        {
            get
            {
                return (Utlending)this.GetElement(XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                this.SetElement(XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public DateTime OppdatertFest
        {
            get
            {
                // Parsed as a full schema dateTime, unlike the two date-only properties above, so
                // the time of day is kept.
                return FmTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);

            }
        }

        public DateTime? TidligsteUtlevering
        {
            get
            {
                // Returns null when the element is absent; otherwise parses it as a schema date,
                // the same way as Forskrivningsdato.
                XElement elm = this.GetElement(XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(DateTime?);
                return FmTypedServices.ParseValue<System.DateTime>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);

            }
        }

        public bool? UtskrevetSykehus
        {
            get
            {
                XElement elm = this.GetElement(XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        public bool? LastResept
        {
            get
            {
                XElement elm = this.GetElement(XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (elm == null) return default(bool?);
                return FmTypedServices.ParseValue<bool>(elm, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);

            }
        }

        /// <summary>
        /// Returns the shared static map, so all instances report the same element-to-type table to
        /// the schema library.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Gives the qualified name of the element this class wraps, in the same namespace
                // as its children.
                return XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08");

            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Xsd;

            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Matches the manager used by the explicit cast operator, so typed lookups resolve
                // through the same type registry.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Each Save overload writes the untyped element that backs this wrapper, so unsaved
            // property changes are already part of that tree.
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

        public static Resept Load(string xmlFile)
        {
            // The Load and Parse factories all produce this type through the generic helper; only
            // the source (path, reader or string) differs.
            return FmTypedServices.Load<Resept>(xmlFile);
        }

        public static Resept Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<Resept>(xmlFile);
        }

        public static Resept Parse(string xml)
        {
            return FmTypedServices.Parse<Resept>(xml);
        }

        public override XTypedElement Clone()
        {
            // Returns a copy made by the shared helper; FixXmlSorting relies on this for the
            // complex children it copies.
            return FmTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // There is one entry for each typed property above, keyed by the same name and
            // namespace the getters use. Because Add is used, a repeated name would throw when the
            // type initialiser runs.
            localElementDictionary.Add(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CV));
            localElementDictionary.Add(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(ReseptDokLegemiddel));
            localElementDictionary.Add(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(ReseptDokHandelsvare));
            localElementDictionary.Add(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Instituert));
            localElementDictionary.Add(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(EkspAnm));
            localElementDictionary.Add(XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Utlending));
            localElementDictionary.Add(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
        }

        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Reports the default content model, so the schema library is given no element
            // sequence for this type by this method.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }

        /// <summary>
        /// Builds a new Resept and fills it property by property in the fixed sequence below, so
        /// the copy gets its children in the order the setters run rather than in the source's
        /// order. Optional values are copied only when present, some flags are copied only when
        /// true, and for each choice group only the first non-null option is kept. The source
        /// object is not modified.
        /// </summary>
        public XTypedElement FixXmlSorting()
        {
            Resept ret = new Resept();

            // These two dates and OppdatertFest further down are copied unconditionally, with no
            // presence check, whereas the nullable values are copied only when the source has
            // them.
            ret.Forskrivningsdato = this.Forskrivningsdato;
            ret.Utloper = this.Utloper;

            // Only the value is passed on, so the copy gets the element only when the source has
            // it.
            if (this.Vernepliktig != null)
                ret.Vernepliktig = this.Vernepliktig.Value;
            if (this.SoktIndividRefusjon != null)
                ret.SoktIndividRefusjon = this.SoktIndividRefusjon;
            if (this.Frikort != null)
                ret.Frikort = this.Frikort;
            // A false flag is dropped: only a true value produces the element in the copy. For
            // example, a source with false gives a copy with no element, and reading it back gives
            // null.
            if (this.Vergeinnsynsreservasjon != null)
            {
                if (this.Vergeinnsynsreservasjon.Value == true)
                    ret.Vergeinnsynsreservasjon = this.Vergeinnsynsreservasjon;
            }
            if (this.TilEgenPraksis != null)
                ret.TilEgenPraksis = this.TilEgenPraksis;
            // Same rule as Vergeinnsynsreservasjon; a true value is kept, while false and missing
            // both leave the element out.
            if (this.RekvLegensNavn != null)
            {
                if (this.RekvLegensNavn == true)
                    ret.RekvLegensNavn = this.RekvLegensNavn;
            }
            if (this.RefNr != null)
                ret.RefNr = this.RefNr;
            if (this.Spesialitet != null)
                ret.Spesialitet = this.Spesialitet;

            // Only one document kind is carried over. When a legemiddel document exists, any
            // handelsvare document in the source is not copied, because the handelsvare branch is
            // an else.
            if (this.ReseptDokLegemiddel != null)
            {
                ReseptDokLegemiddel ReseptDokLegemiddel = new ReseptDokLegemiddel();
                // Varegruppekode is copied without a null check, like Reiterasjon below.
                ReseptDokLegemiddel.Varegruppekode = this.ReseptDokLegemiddel.Varegruppekode;

                // Reading Antall through the typed getter can throw FormatException when the text
                // is not a valid schema decimal; the catch then parses the raw text with
                // culture-specific rules.
                try
                {
                    if (this.ReseptDokLegemiddel.Antall != null)
                        ReseptDokLegemiddel.Antall = this.ReseptDokLegemiddel.Antall.GetValueOrDefault();
                }
                catch (FormatException fex)
                {
                    // Looks up the child by the unqualified name "Antall". When that lookup finds
                    // nothing, both fallbacks set Antall to 0.
                    XElement Antall = this.ReseptDokLegemiddel.Untyped.Element("Antall");
                    try
                    {
                        // The first fallback uses Norwegian Nynorsk culture rules, where a comma
                        // is the decimal separator. For example, text "2,5", which fails the
                        // schema parse, becomes 2.5 here.
                        ReseptDokLegemiddel.Antall = Antall == null ? 0 : decimal.Parse(Antall.Value, new System.Globalization.CultureInfo("nn-NO"));
                    }
                    catch (FormatException fex2)
                    {
                        // Used only when the Norwegian parse also fails. The text is then parsed
                        // with US culture rules; if that throws as well, the exception leaves
                        // FixXmlSorting.
                        ReseptDokLegemiddel.Antall = Antall == null ? 0 : decimal.Parse(Antall.Value, new System.Globalization.CultureInfo("en-US"));
                    }
                }

                if (this.ReseptDokLegemiddel.Merknad != null)
                    ReseptDokLegemiddel.Merknad = this.ReseptDokLegemiddel.Merknad;
                if (this.ReseptDokLegemiddel.RefHjemmel != null)
                {
                    // RefHjemmel is dropped only when it equals ReimbursementBasis2 and no RefKode
                    // is present. With RefKode set, or with any other RefHjemmel value, it is
                    // copied.
                    if (!(this.ReseptDokLegemiddel.RefHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2) || this.ReseptDokLegemiddel.RefKode != null)
                        ReseptDokLegemiddel.RefHjemmel = this.ReseptDokLegemiddel.RefHjemmel;
                }
                if (this.ReseptDokLegemiddel.KomLegemdlAdm != null)
                    ReseptDokLegemiddel.KomLegemdlAdm = this.ReseptDokLegemiddel.KomLegemdlAdm;
                if (this.ReseptDokLegemiddel.RefKode != null)
                    ReseptDokLegemiddel.RefKode = this.ReseptDokLegemiddel.RefKode;
                ReseptDokLegemiddel.Reiterasjon = this.ReseptDokLegemiddel.Reiterasjon;
                if (this.ReseptDokLegemiddel.BytteresRekvirent != null)
                    ReseptDokLegemiddel.BytteresRekvirent = this.ReseptDokLegemiddel.BytteresRekvirent;
                if (this.ReseptDokLegemiddel.Mengde != null)
                    ReseptDokLegemiddel.Mengde = this.ReseptDokLegemiddel.Mengde;
                // The nested drug element is copied through Clone instead of being assigned by
                // reference, as are the other complex children cloned below.
                if (this.ReseptDokLegemiddel.LegemiddelUtenMt != null)
                    ReseptDokLegemiddel.LegemiddelUtenMt = (LegemiddelUtenMt)this.ReseptDokLegemiddel.LegemiddelUtenMt.Clone();

                // Forskrivning
                FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning Forskrivning = new FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning();
                // The Forskrivning members in this block are read without a null check on
                // Forskrivning itself, so a legemiddel document that reaches this point is
                // expected to carry one.
                if (this.ReseptDokLegemiddel.Forskrivning.Bruksomrade != null)
                    Forskrivning.Bruksomrade = this.ReseptDokLegemiddel.Forskrivning.Bruksomrade.ToUpper();
                if (this.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel != null)
                    Forskrivning.DosVeiledEnkel = this.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                if (this.ReseptDokLegemiddel.Forskrivning.IngenKombinasjon != null)
                    Forskrivning.IngenKombinasjon = this.ReseptDokLegemiddel.Forskrivning.IngenKombinasjon;
                // Bruk is cloned and cast to CS, while Kortdose below is cloned as CV.
                if (this.ReseptDokLegemiddel.Forskrivning.Bruk != null)
                    Forskrivning.Bruk = (FM.Common.DataModel.Stds.CS)this.ReseptDokLegemiddel.Forskrivning.Bruk.Clone();

                if (this.ReseptDokLegemiddel.Forskrivning.Kortdose != null)
                    Forskrivning.Kortdose = (FM.Common.DataModel.Stds.CV)this.ReseptDokLegemiddel.Forskrivning.Kortdose.Clone();

                if (this.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning != null)
                    Forskrivning.AdministreringForskrivning = (FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning)
                        this.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.Clone();

                // ReSharper disable once PossibleInvalidOperationException (enough test has been done)
                if (this.ReseptDokLegemiddel.Forskrivning.Dosering != null)
                {
                    // Each Dosering is rebuilt field by field instead of cloned, so inside it the
                    // copied fields also follow the sequence of this loop.
                    Forskrivning.Dosering = new List<Dosering>();
                    foreach (Dosering d in this.ReseptDokLegemiddel.Forskrivning.Dosering)
                    {
                        Dosering P7DoseringCopy = new Dosering();

                        if (d.Starttidspunkt != null)
                            P7DoseringCopy.Starttidspunkt = d.Starttidspunkt;
                        if (d.Sluttidspunkt != null)
                            P7DoseringCopy.Sluttidspunkt = d.Sluttidspunkt;
                        if (d.Doseringsregel != null)
                            P7DoseringCopy.Doseringsregel = d.Doseringsregel;
                        // A DoseFastTidspunkt list that is null or empty is left unset on the
                        // copy, rather than being written as an empty list.
                        if (d.DoseFastTidspunkt != null && d.DoseFastTidspunkt.Any())
                        {
                            P7DoseringCopy.DoseFastTidspunkt = new List<DoseFastTidspunkt>();
                            foreach (DoseFastTidspunkt ftp in d.DoseFastTidspunkt)
                            {
                                DoseFastTidspunkt ncftp = new DoseFastTidspunkt();
                                // Mengde and GisEksakt are copied without a presence check, while
                                // Intervall, Klokkeslett and Tidsomrade are copied only when
                                // non-null.
                                ncftp.Mengde = ftp.Mengde;
                                if (ftp.Intervall != null)
                                    ncftp.Intervall = ftp.Intervall;
                                if (ftp.Klokkeslett != null)
                                    ncftp.Klokkeslett = ftp.Klokkeslett;
                                if (ftp.Tidsomrade != null)
                                    ncftp.Tidsomrade = ftp.Tidsomrade;
                                ncftp.GisEksakt = ftp.GisEksakt;

                                if (ftp.FastDose != null)
                                {
                                    // A FastDose is always created when the source has one, even
                                    // when none of its three parts is present, so the copy can
                                    // hold an empty FastDose.
                                    ncftp.FastDose = new FastDose();
                                    if (ftp.FastDose.FasteUkedager != null && ftp.FastDose.FasteUkedager.Any())
                                    {
                                        // The source list of weekdays is assigned as-is, not
                                        // rebuilt entry by entry, unlike the outer
                                        // DoseFastTidspunkt list.
                                        ncftp.FastDose.FasteUkedager = ftp.FastDose.FasteUkedager;
                                    }
                                    if (ftp.FastDose.DagerPa != null)
                                        ncftp.FastDose.DagerPa = ftp.FastDose.DagerPa;
                                    if (ftp.FastDose.DagerAv != null)
                                        ncftp.FastDose.DagerAv = ftp.FastDose.DagerAv;
                                }

                                P7DoseringCopy.DoseFastTidspunkt.Add(ncftp);
                            }
                        }
                        // As with DoseFastTidspunkt, an empty DoseEtterBehov list is not carried
                        // over; a non-empty one is assigned directly.
                        if (d.DoseEtterBehov != null && d.DoseEtterBehov.Any())
                            P7DoseringCopy.DoseEtterBehov = d.DoseEtterBehov;

                        Forskrivning.Dosering.Add(P7DoseringCopy);
                    }
                }

                // Only the first non-null drug form is copied, checked in this order: merkevare,
                // pakning, virkestoff, blanding, dose. If a source held two of them, only the
                // earlier one survives.
                if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null)
                    Forskrivning.LegemiddelMerkevare = (FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare)this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Clone();
                else if (this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null)
                    Forskrivning.Legemiddelpakning = (FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning)this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Clone();
                else if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null)
                    Forskrivning.LegemiddelVirkestoff = (FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff)this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Clone();
                else if (this.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding != null)
                    Forskrivning.Legemiddelblanding = (FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding)this.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.Clone();
                else if (this.ReseptDokLegemiddel.Forskrivning.Legemiddeldose != null)
                    Forskrivning.Legemiddeldose = (FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose)this.ReseptDokLegemiddel.Forskrivning.Legemiddeldose.Clone();

                // The rebuilt Forskrivning is attached after it is complete, and the document is
                // attached to the copy last. This puts the document element after Spesialitet in
                // the copy.
                ReseptDokLegemiddel.Forskrivning = Forskrivning;
                ret.ReseptDokLegemiddel = ReseptDokLegemiddel;
            }
            else if (this.ReseptDokHandelsvare != null)
            {
                // Reached only when there is no legemiddel document. The handelsvare document is
                // rebuilt the same way, by copying its fields in a fixed sequence.
                ReseptDokHandelsvare RDH = new ReseptDokHandelsvare();

                //ReseptDokHandelsvare
                RDH.Varegruppekode = this.ReseptDokHandelsvare.Varegruppekode;
                if (this.ReseptDokHandelsvare.Antall != null)
                    RDH.Antall = this.ReseptDokHandelsvare.Antall;
                if (this.ReseptDokHandelsvare.Merknad != null)
                    RDH.Merknad = this.ReseptDokHandelsvare.Merknad;
                if (this.ReseptDokHandelsvare.RefHjemmel != null)
                    RDH.RefHjemmel = this.ReseptDokHandelsvare.RefHjemmel;
                // Bruksveiledning is copied without a presence check, unlike the optional fields
                // around it.
                RDH.Bruksveiledning = this.ReseptDokHandelsvare.Bruksveiledning;

                if (this.ReseptDokHandelsvare.ProdGruppe != null)
                    RDH.ProdGruppe = this.ReseptDokHandelsvare.ProdGruppe;
                // Only the first non-null product kind is kept, checked in the order brystprotese,
                // naringsmiddel, MedForbMatr.
                if (this.ReseptDokHandelsvare.Brystprotese != null)
                    RDH.Brystprotese = (Brystprotese)this.ReseptDokHandelsvare.Brystprotese.Clone();
                else if (this.ReseptDokHandelsvare.Naringsmiddel != null)
                    RDH.Naringsmiddel = (Naringsmiddel)this.ReseptDokHandelsvare.Naringsmiddel.Clone();
                else if (this.ReseptDokHandelsvare.MedForbMatr != null)
                    RDH.MedForbMatr = (MedForbMatr)this.ReseptDokHandelsvare.MedForbMatr.Clone();

                ret.ReseptDokHandelsvare = RDH;
            }

            // The trailing complex children are cloned so that the copy does not share typed
            // wrappers with the source.
            if (this.Instituert != null)
                ret.Instituert = (Instituert)this.Instituert.Clone();

            if (this.EkspAnm != null)
                ret.EkspAnm = (EkspAnm)this.EkspAnm.Clone();

            if (this.Utlending != null)
                ret.Utlending = (Utlending)this.Utlending.Clone();

            // The timestamp is copied unconditionally, the same way as the two dates at the top of
            // the method.
            ret.OppdatertFest = this.OppdatertFest;

            if (this.TidligsteUtlevering != null)
                ret.TidligsteUtlevering = this.TidligsteUtlevering;
            if (this.UtskrevetSykehus != null)
                ret.UtskrevetSykehus = this.UtskrevetSykehus;
            if (this.LastResept != null)
                ret.LastResept = this.LastResept;

            // The result holds only what the steps above chose to copy. A field not named in this
            // method, such as any unlisted child, is absent from the copy.
            return ret;
        }

        /// <summary>
        /// An alias that reads and writes the same Utlending child, so both names see the same
        /// value.
        /// </summary>
        public Utlending UtlendingV25
        {
            get
            {
                return this.Utlending;
            }
            set
            {
                this.Utlending = value;
            }
        }

        /// <summary>
        ///  Fjern alle elementer som ikke inneholder noe på sluttnode + endrer innholdet til riktig coding system.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // RefNr and Spesialitet are replaced with what GetStrippedValue returns for them, and
            // then each present complex child is asked to clean itself with its own method of the
            // same name.
            RefNr = this.GetStrippedValue(RefNr);
            Spesialitet = this.GetStrippedValue(Spesialitet);

            if (Instituert != null)
                Instituert.RemoveEmptyElementsAndElementsNotUsedInM1();

            if (EkspAnm != null)
                EkspAnm.RemoveEmptyElementsAndElementsNotUsedInM1();

            if (Utlending != null)
                Utlending.RemoveEmptyElementsAndElementsNotUsedInM1();

            if (ReseptDokHandelsvare != null)
                ReseptDokHandelsvare.RemoveEmptyElementsAndElementsNotUsedInM1();

            if (ReseptDokLegemiddel != null)
                ReseptDokLegemiddel.RemoveEmptyElementsAndElementsNotUsedInM1();
        }

        /// <summary>
        /// True only when the prescription carries a merkevare, pakning, virkestoff or blanding
        /// drug. A Legemiddeldose alone, a missing Forskrivning or a handelsvare document gives
        /// false.
        /// </summary>
        public bool IsLib
        {
            get
            {
                if (this.ReseptDokLegemiddel?.Forskrivning != null)
                {
                    FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning f = this.ReseptDokLegemiddel.Forskrivning;
                    if (f.LegemiddelMerkevare != null || f.Legemiddelpakning != null || f.LegemiddelVirkestoff != null || f.Legemiddelblanding != null)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only when a handelsvare document carries a naringsmiddel. Other product kinds and
        /// legemiddel documents give false.
        /// </summary>
        public bool IsNib
        {
            get
            {
                if (this.ReseptDokHandelsvare != null)
                {
                    if (this.ReseptDokHandelsvare.Naringsmiddel != null)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only when a handelsvare document carries MedForbMatr, which is the third branch of
        /// the product choice in FixXmlSorting.
        /// </summary>
        public bool IsFib
        {
            get
            {
                if (this.ReseptDokHandelsvare != null)
                {
                    if (this.ReseptDokHandelsvare.MedForbMatr != null)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false when there is no legemiddel document or no Forskrivning.
        /// </summary>
        public bool IsVaccine()
        {
            bool ret = false;
            if (ReseptDokLegemiddel?.Forskrivning != null)
            {
                // An explicit Bruk code takes priority. If Bruk is set to anything other than the
                // vaccine code, the result is false and the preparation types are not checked.
                if (ReseptDokLegemiddel.Forskrivning.Bruk == CodingSystems.Legemiddelbruk.Vaksine)
                    ret = true;
                else if (ReseptDokLegemiddel.Forskrivning.Bruk == null)
                {
                    // Only when Bruk is missing does the check fall back to the drug's preparation
                    // type, trying pakning, merkevare, dose and then virkestoff. Blanding is not
                    // checked, so a blanding with no Bruk gives false.
                    if (ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null &&
                        ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Preparattype == CodingSystems.PreparationType.Vaksine)
                        ret = true;
                    else if (ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null &&
                             ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Preparattype == CodingSystems.PreparationType.Vaksine)
                        ret = true;
                    else if (ReseptDokLegemiddel.Forskrivning.Legemiddeldose != null &&
                             ReseptDokLegemiddel.Forskrivning.Legemiddeldose.Preparattype == CodingSystems.PreparationType.Vaksine)
                        ret = true;
                    else if (ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null &&
                             ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Preparattype == CodingSystems.PreparationType.Vaksine)
                        ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the first present drug among merkevare, pakning and virkestoff, in that order.
        /// It returns null for a blanding or a dose, and when there is no legemiddel document or no
        /// Forskrivning.
        /// </summary>
        public ILegemiddel Legemiddel
        {
            get
            {
                ILegemiddel ret = null;
                if (this.ReseptDokLegemiddel != null)
                {
                    if (this.ReseptDokLegemiddel.Forskrivning != null)
                    {
                        if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null)
                        {
                            ret = this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare;
                        }
                        else if (this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null)
                        {
                            ret = this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning;
                        }
                        else if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null)
                        {
                            ret = this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff;
                        }
                        //Don't return Legemiddelblanding, as we don't want to check punishment code on it
                    }
                }

                return ret;
            }
        }

    }
}
