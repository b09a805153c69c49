/*
 * Wraps the ReseptDokLegemiddel element of the m1 2013-10-08 schema as a typed object whose eleven
 * child properties read and write the underlying XML tree. Simple children are parsed with
 * built-in XSD datatypes, and complex ones are cast to typed wrappers such as CS, CV, PQ,
 * LegemiddelUtenMt and Forskrivning. A static constructor builds the shared name-to-type
 * dictionary and content model exposed through IXMetaData.
 * RemoveEmptyElementsAndElementsNotUsedInM1 strips each child, cascades into the nested
 * Forskrivning and LegemiddelUtenMt, and checks RefKode and Varegruppekode against code lists.
 * When Varegruppekode ends up null, GetVaregruppekode derives it from the prescription groups
 * found under Forskrivning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.Stds;
using Xml.Schema.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Diagnostics;

namespace FM.Common.DataModel.M1.V2013_10_08
{
    /// <summary>
    /// Typed view over one element; values live only in the XML tree behind base.GetElement and
    /// base.SetElement, apart from the icpcRefAll list.
    /// </summary>
    public class ReseptDokLegemiddel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Reassigned at the start of every cleanup call from CodingSystemsHelper and read only
        /// when RefKode is checked.
        /// </summary>
        private IList<CodedValue> icpcRefAll;

        /// <summary>
        /// Wraps an existing XElement as this type through the MsgHead type manager, the same one
        /// reported by IXMetaData.TypeManager.
        /// </summary>
        public static explicit operator ReseptDokLegemiddel(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<ReseptDokLegemiddel>(xe, (ILinqToXsdTypeManager)global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public ReseptDokLegemiddel()
        {
        }

        public global::FM.Common.DataModel.Stds.CS Varegruppekode
        {

            get
            {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));
            }
            set
            {
                base.SetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Nullable so that an absent element can be told apart from a value of zero.
        /// </summary>
        public decimal? Antall
        {

            get
            {
                XElement feData = base.GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                // Checked before parsing so that a missing Antall element yields null instead of
                // being handed to ParseValue.
                if ((feData == null))
                {
                    return null;
                }
                // The element's text is parsed with the built-in xs:decimal datatype.
                return FmTypedServices.ParseValue<decimal>(feData, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }

        public string Merknad
        {

            get
            {
                return FmTypedServices.ParseValue<String>(base.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public global::FM.Common.DataModel.Stds.CV RefHjemmel
        {

            get
            {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));
            }
            set
            {
                base.SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public string KomLegemdlAdm
        {

            get
            {
                return FmTypedServices.ParseValue<String>(base.GetElement(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public global::FM.Common.DataModel.Stds.CV RefKode
        {

            get
            {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));
            }
            set
            {
                base.SetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        /// <summary>
        /// A non-nullable int parsed as xs:int; unlike Antall there is no null branch for a missing
        /// element.
        /// </summary>
        public int Reiterasjon
        {

            get
            {
                return FmTypedServices.ParseValue<Int32>(base.GetElement(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        public global::FM.Common.DataModel.Stds.CS BytteresRekvirent
        {

            get
            {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));
            }
            set
            {
                base.SetElement(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public global::FM.Common.DataModel.Stds.PQ Mengde
        {

            get
            {
                return ((global::FM.Common.DataModel.Stds.PQ)(base.GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));
            }
            set
            {
                base.SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        /// <summary>
        /// The property shares its name with its type; in instance expressions such as the cleanup
        /// call in RemoveEmptyElementsAndElementsNotUsedInM1, the name refers to this property.
        /// </summary>
        public LegemiddelUtenMt LegemiddelUtenMt
        {

            get
            {
                return ((LegemiddelUtenMt)(base.GetElement(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));
            }
            set
            {
                base.SetElement(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        /// <summary>
        /// The only child in the forskrivning 2013-10-08 namespace instead of the m1 one; getter,
        /// setter, dictionary entry and content model must all use that namespace, or this property
        /// would not find the element.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning Forskrivning
        {

            get
            {
                return ((global::FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning)(base.GetElement(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Maps each child element name to the CLR type it holds; static, shared by all instances
        /// and filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> _LocalElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return _LocalElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Runs once, before the type is first used.
        /// </summary>
        static ReseptDokLegemiddel()
        {

            // Created before BuildElementDictionary adds into it; reversing these two steps would
            // throw a null reference during type initialization.
            _LocalElementDictionary = new Dictionary<XName, Type>();


            BuildElementDictionary();

            // Eleven names in sequence order, from Varegruppekode first to Forskrivning last, the
            // last one in its own namespace.
            _ContentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")));
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so a name added twice here would make the
        /// static constructor fail and leave the type unusable.
        /// </summary>
        private static void BuildElementDictionary()
        {

            _LocalElementDictionary.Add(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));

                _LocalElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(decimal));

                _LocalElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(String));

            _LocalElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));

                _LocalElementDictionary.Add(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(String));

            _LocalElementDictionary.Add(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));

                _LocalElementDictionary.Add(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Int32));

            _LocalElementDictionary.Add(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));

            _LocalElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.PQ));

                _LocalElementDictionary.Add(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(LegemiddelUtenMt));

            _LocalElementDictionary.Add(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity _ContentModel;

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return _ContentModel;
        }

        /// <summary>
        /// Save to specified XML file.
        /// </summary> 
        public void Save(string xmlFile)
        {
            // Writes the underlying untyped XElement, which already holds every value set through
            // the properties.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Save to specified TextWriter.
        /// </summary> 
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Save to specified XmlWriter.
        /// </summary> 
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load from specified XML file using validating XmlReader. XmlSchemaException is thrown 
        /// when content of specified XML file doesn't conform with associated XSD schema.
        /// </summary>
        public static ReseptDokLegemiddel Load(string xmlFile)
        {
            return FmTypedServices.Load<ReseptDokLegemiddel>(xmlFile);
        }

        /// <summary>
        /// Load from specified TextReader using validating XmlReader. XmlSchemaException is thrown 
        /// when content of specified TextReader doesn't conform with associated XSD schema.
        /// </summary>
        public static ReseptDokLegemiddel Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<ReseptDokLegemiddel>(xmlFile);
        }

        /// <summary>
        /// Parse using validating XmlReader. XmlSchemaException is thrown when provided 
        /// XML content doesn't conform with associated XSD schema.
        /// </summary>
        public static ReseptDokLegemiddel Parse(string xml)
        {
            return FmTypedServices.Parse<ReseptDokLegemiddel>(xml);
        }

        /// <summary>
        /// The copy is produced by FmTypedServices.CloneXTypedElement from this instance.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Each step reads a child, passes it through a stripping helper and writes the result back
        /// through the setter. The nested Forskrivning is cleaned before the Varegruppekode step,
        /// so GetVaregruppekode reads its already cleaned state.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Fetched on every call rather than once per type, so RefKode is checked against the
            // list the helper holds at that moment.
            icpcRefAll = CodingSystemsHelper.GetInstance().IcpcRefhjemmelCodes.All;

            BytteresRekvirent = this.GetStrippedValue(BytteresRekvirent);
            Merknad = this.GetStrippedValue(Merknad);
            // The null-conditional call skips the cascade when there is no Forskrivning child.
            Forskrivning?.RemoveEmptyElementsAndElementsNotUsedInM1();
            KomLegemdlAdm = this.GetStrippedValue(KomLegemdlAdm);
            // When present, the nested element gets its own cleanup, which puts "Ukjent" in place
            // of a null Begrunnelse or Produsent.
            LegemiddelUtenMt?.RemoveEmptyElementsAndElementsNotUsedInM1();
            Mengde = this.GetStrippedValue(Mengde);
            RefHjemmel = this.GetStrippedValue(RefHjemmel);
            // RefKode is kept only as GetStrippedFixedValue returns it when checked against the
            // ICPC Refhjemmel codes loaded above.
            RefKode = this.GetStrippedFixedValue(RefKode, icpcRefAll);
            // If the stripped value, checked against the Varegruppe code list, comes back null, a
            // code is derived from the prescription groups under Forskrivning instead.
            Varegruppekode = this.GetStrippedFixedValue(Varegruppekode, CodingSystems.Varegruppe.All) ?? GetVaregruppekode();
        }

        /// <summary>
        /// Returns Other when there is no Forskrivning, or when any of Legemiddelpakning,
        /// LegemiddelMerkevare, LegemiddelVirkestoff or Legemiddeldose is present with Reseptgruppe
        /// equal to ReseptGruppeK, and Medication otherwise. For example, a Legemiddelpakning in
        /// another group and a LegemiddelMerkevare in group K give Other, because the second check
        /// matches.
        /// </summary>
        private CS GetVaregruppekode()
        {
            // Without a Forskrivning there is no prescription group to inspect, so Other is
            // chosen.
            if (Forskrivning == null)
            {
                return CodingSystems.Varegruppe.Other;
            }
            // Each check first guards the product against null; a present product in another group
            // falls through to the next check.
            if (Forskrivning.Legemiddelpakning != null && Forskrivning.Legemiddelpakning.Reseptgruppe == CodingSystems.PrescriptionGroup.ReseptGruppeK)
            {
                return CodingSystems.Varegruppe.Other;
            }
            if (Forskrivning.LegemiddelMerkevare != null && Forskrivning.LegemiddelMerkevare.Reseptgruppe == CodingSystems.PrescriptionGroup.ReseptGruppeK)
            {
                return CodingSystems.Varegruppe.Other;
            }
            if (Forskrivning.LegemiddelVirkestoff != null && Forskrivning.LegemiddelVirkestoff.Reseptgruppe == CodingSystems.PrescriptionGroup.ReseptGruppeK)
            {
                return CodingSystems.Varegruppe.Other;
            }
            if (Forskrivning.Legemiddeldose != null && Forskrivning.Legemiddeldose.Reseptgruppe == CodingSystems.PrescriptionGroup.ReseptGruppeK)
            {
                return CodingSystems.Varegruppe.Other;
            }
            // Reached only when Forskrivning exists and no present product is in group K,
            // including the case where all four products are absent.
            return CodingSystems.Varegruppe.Medication;
        }

        /// <summary>
        /// True only when Forskrivning.Kortdose.V is set and at least one Dosering entry has a
        /// DoseFastTidspunkt whose Intervall.V equals 1.0. The trailing == true turns a null from a
        /// missing Forskrivning or Dosering into false. For example, a set Kortdose and one
        /// Dosering with intervals 2.0 and 1.0 gives true; with only 2.0 it gives false.
        /// </summary>
        public bool HasKortdoseAndDosingWithIntervallOne =>
            Forskrivning?.Kortdose?.V != null && Forskrivning.Dosering?.Any(d => d.DoseFastTidspunkt.Any(dft => dft?.Intervall?.V == 1.0)) == true;
    }
}
