/*
 * Wraps a ReseptDokHandelsvare element as a typed object with nine children. Six children are in
 * the M1 2013-10-08 namespace: Varegruppekode, Antall, Merknad, RefHjemmel, Bruksveiledning and
 * ProdGruppe. Three are in the forskrivning 2013-10-08 namespace: Brystprotese, Naringsmiddel and
 * MedForbMatr. Properties read and write these children on the underlying XElement, and a static
 * name-to-type dictionary describes them to the library through IXMetaData. Unlike a type with a
 * fixed sequence, GetContentModel returns the library's default model.
 * RemoveEmptyElementsAndElementsNotUsedInM1 strips the leaf values, drops Brystprotese, cleans the
 * two other nested objects in place and gives Varegruppekode a fallback code.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.Stds;
namespace FM.Common.DataModel.M1.V2013_10_08 {
    /// <summary>
    /// Klasse for dokumentasjon av handelsvare.
    /// </summary>
    public class ReseptDokHandelsvare : XTypedElement, IXMetaData {

        /// <summary>
        /// Maps all nine child names, across both namespaces, to their CLR types. It is shared by
        /// every instance and filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>
        /// Converts an XElement with the MsgHead 2006-05-24 type manager, the same one the
        /// TypeManager member returns.
        /// </summary>
        public static explicit operator ReseptDokHandelsvare(XElement xe) {
            return FmTypedServices.ToXTypedElement<ReseptDokHandelsvare>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// This class builds only the dictionary and has no content model field, since
        /// GetContentModel returns ContentModelEntity.Default.
        /// </summary>
        static ReseptDokHandelsvare() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
        }

        public ReseptDokHandelsvare() {
        }

        public CS Varegruppekode {
            get {
                return (CS)GetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public decimal? Antall {
            get {
                // A missing Antall element returns null before ParseValue is called, which is how
                // the property becomes a nullable decimal. A present element is parsed with the
                // built-in xs:decimal datatype.
                XElement x = GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (x == null) {
                    return null;
                }
                return FmTypedServices.ParseValue<decimal>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set {
                // The nullable value is passed straight to SetElement along with the xs:decimal
                // datatype used by the getter.
                SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }

        public string Merknad {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public CV RefHjemmel {
            get {
                return (CV)GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set {
                SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public string Bruksveiledning {
            get {
                // Merknad and Bruksveiledning both use the built-in xs:string datatype to read and
                // write their text.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public CV ProdGruppe {
            get {
                return (CV)GetElement(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set {
                SetElement(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        /// <summary>
        /// The three product-specific children use the forskrivning 2013-10-08 namespace, not the
        /// M1 namespace. Their getters and the matching dictionary keys must use that same
        /// namespace.
        /// </summary>
        public Forskrivning.V2013_10_08.Brystprotese Brystprotese {
            get {
                return (Forskrivning.V2013_10_08.Brystprotese)GetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public Forskrivning.V2013_10_08.Naringsmiddel Naringsmiddel {
            get {
                return (Forskrivning.V2013_10_08.Naringsmiddel)GetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public Forskrivning.V2013_10_08.MedForbMatr MedForbMatr {
            get {
                return (Forskrivning.V2013_10_08.MedForbMatr)GetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                SetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The type's schema name is in the M1 namespace, even though three of its children
                // are not.
                return XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports a schema-fragment origin, as the other M1 wrappers do.
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            // Saves Untyped, the live XElement, so every change made through the properties is
            // included in the output.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static ReseptDokHandelsvare Load(string xmlFile) {
            // These static factories each create a new ReseptDokHandelsvare from a path, a reader
            // or an XML string.
            return FmTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }

        public static ReseptDokHandelsvare Load(TextReader xmlFile) {
            return FmTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }

        public static ReseptDokHandelsvare Parse(string xml) {
            return FmTypedServices.Parse<ReseptDokHandelsvare>(xml);
        }

        public override XTypedElement Clone() {
            // The clone comes back typed as XTypedElement and needs a cast to
            // ReseptDokHandelsvare.
            return FmTypedServices.CloneXTypedElement<ReseptDokHandelsvare>(this);
        }

        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CS));
            localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CV));
            localElementDictionary.Add(XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CV));
            // These three keys are the ones in the forskrivning namespace, which matches the
            // XNames their properties use.
            localElementDictionary.Add(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Forskrivning.V2013_10_08.Brystprotese));
            localElementDictionary.Add(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Forskrivning.V2013_10_08.Naringsmiddel));
            localElementDictionary.Add(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Forskrivning.V2013_10_08.MedForbMatr));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the library's default content model, not a named sequence like the one
            // Helseperson and Organisasjon build.
            return ContentModelEntity.Default;
        }

        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            // Leaf values are each read, stripped and assigned back, so a null result from the
            // helper replaces the current child.
            Bruksveiledning = this.GetStrippedValue(Bruksveiledning);
            // Brystprotese is always cleared, whatever it held.
            Brystprotese = null;
            // MedForbMatr and Naringsmiddel are cleaned in place, and the null-conditional call
            // skips them when they are absent. They are never reassigned, so the child element
            // stays even if the cleaning leaves it empty.
            MedForbMatr?.RemoveEmptyElementsAndElementsNotUsedInM1();
            Merknad = this.GetStrippedValue(Merknad);
            Naringsmiddel?.RemoveEmptyElementsAndElementsNotUsedInM1();
            ProdGruppe = this.GetStrippedValue(ProdGruppe);
            RefHjemmel = this.GetStrippedValue(RefHjemmel);
            // GetStrippedFixedValue is given the full Varegruppe code set. Whenever it returns
            // null, Varegruppe.Other is assigned in place of null.
            Varegruppekode = this.GetStrippedFixedValue(Varegruppekode, CodingSystems.Varegruppe.All) ?? CodingSystems.Varegruppe.Other;
        }
    }
}
