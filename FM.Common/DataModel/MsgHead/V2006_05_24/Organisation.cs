/*
 * Wraps an Organisation element from the msghead schema in a typed object, so callers read and
 * write its child elements through properties instead of navigating raw XElements. The static
 * constructor fills a per-type map from child element names to CLR types and builds an ordered
 * content model. The IXMetaData members hand both to the LinqToXsd type manager. Single-valued
 * children go through GetElement and SetElement on the underlying element, while Ident and TeleCom
 * are lazily created typed lists tied to this element. Load, Parse, Save and Clone delegate to
 * FmTypedServices. The helpers at the end derive RSH, ENH and HER ids from the Ident list, check
 * validity, and walk the nested Organisation1 chain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
    /// <summary>
    /// The type nests itself through Organisation1, so one instance can represent a parent
    /// organisation together with a chain of sub-organisations below it.
    /// </summary>
    public class Organisation : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Ident> IdentField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom> TeleComField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit cast from an XML element
        /// </summary>
        public static explicit operator Organisation(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Organisation>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static Organisation() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds entries to it.
            localElementDictionary = new Dictionary<XName, Type>();
            Organisation.BuildElementDictionary();
            // The entries are listed in the order the schema sequence expects, from
            // OrganisationName through HealthcareProfessional, so their order here matters.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("OrganisationName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("TypeOrganisation", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Organisation() {
        }
        
        public string OrganisationName {
            get {
                // The child's value is handled with the built-in XSD string datatype, and the
                // setter below writes with the same datatype.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("OrganisationName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("OrganisationName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public CV TypeOrganisation {
            get {
                // GetElement's result is cast to CV, which matches the CV entry registered for
                // TypeOrganisation in localElementDictionary.
                return ((CV)(this.GetElement(XName.Get("TypeOrganisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("TypeOrganisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        public IList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Ident> Ident {
            get {
                // Created on first access, so this getter never returns null; the list is built
                // with this element and the Ident child name.
                if ((this.IdentField == null)) {
                    this.IdentField = new XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Ident>(this, LinqToXsdTypeManager.Instance, XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return this.IdentField;
            }
            set {
                // Assigning null only drops the cached list and touches no Ident children in the
                // XML; the next read builds a fresh list over the same child name.
                if ((value == null)) {
                    this.IdentField = null;
                }
                else {
                    // A first assignment builds the list from value through Initialize, while
                    // later assignments keep the existing list and pass the new contents to
                    // SetList.
                    if ((this.IdentField == null)) {
                        this.IdentField = XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    }
                    else {
                        FmTypedServices.SetList(this.IdentField, value);
                    }
                }
            }
        }
        
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.Address Address {
            get {
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.Address)(this.GetElement(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        public IList<global::FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom> TeleCom {
            get {
                // Same lazy-creation and assignment rules as Ident, applied to TeleCom children.
                if ((this.TeleComField == null)) {
                    this.TeleComField = new XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom>(this, LinqToXsdTypeManager.Instance, XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return this.TeleComField;
            }
            set {
                if ((value == null)) {
                    this.TeleComField = null;
                }
                else {
                    if ((this.TeleComField == null)) {
                        this.TeleComField = XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    }
                    else {
                        FmTypedServices.SetList(this.TeleComField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// A C# member cannot share its enclosing type's name, hence the suffix.
        /// GetLowestLevelRshId and GetAvdeling descend through this nested Organisation child.
        /// </summary>
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation1 {
            get {
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)(this.GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        public global::FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional HealthcareProfessional {
            get {
                return ((global::FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional)(this.GetElement(XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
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
                return XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Every Save overload writes Untyped, the underlying XElement, so the output holds
        /// whatever the property setters have written into it.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Organisation Load(string xmlFile) {
            return FmTypedServices.Load<Organisation>(xmlFile);
        }
        
        public static Organisation Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Organisation>(xmlFile);
        }
        
        public static Organisation Parse(string xml) {
            return FmTypedServices.Parse<Organisation>(xml);
        }
        
        /// <summary>
        /// GetElements and returns a copy
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Organisation>(this);
        }
        
        private static void BuildElementDictionary() {
            // Each child name maps to the CLR type its property exposes. Dictionary.Add throws on
            // a duplicate key, so this method may only run once, which the static constructor
            // guarantees.
            localElementDictionary.Add(XName.Get("OrganisationName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(XName.Get("TypeOrganisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CV));
            localElementDictionary.Add(XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Ident));
            localElementDictionary.Add(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Address));
            localElementDictionary.Add(XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom));
            localElementDictionary.Add(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
            localElementDictionary.Add(XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional));
        }
        
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Gjør et forsøk på å finne laveste organisasjons-ID. Det sjekkes recursivt ned til laveste underorganisasjon om noen av dem har RSH-id.
        /// </summary>
        /// <returns>RSH-id for laveste organisasjonsnivå i modellen som har en, ellers null</returns>
        public string GetLowestLevelRshId()
        {
            // Stays null when there is no sub-organisation, so the return falls through to this
            // level's RshId.
            string lowestLevelIdFromHoffmodell = null;
            if (Organisation1 != null)
            {
                lowestLevelIdFromHoffmodell = Organisation1.GetLowestLevelRshId();
            }
            // Recursion goes down Organisation1, and the deepest level with an RSH id wins. A
            // level without one, or with a blank one, falls back to its parent. For example, a parent with
            // RSH "A" and a child without one returns "A".
            return !string.IsNullOrWhiteSpace(lowestLevelIdFromHoffmodell) ? lowestLevelIdFromHoffmodell : RshId;
        }

        /// <summary>
        /// Returnerer nærmeste underorganisasjon, eller denne organisasjonen om den ikke har noen
        /// </summary>
        public Organisation GetAvdeling()
        {
            // Goes down one level only: a sub-organisation that has its own Organisation1 is
            // returned itself, not its child.
            return Organisation1 ?? this;
        }

        /// <summary>
        /// Sjekk om minst én Ident med idType == RSH har verdi.
        /// Støtter det å ha Ident-elementer uten verdi satt, noe mange systemer har.
        /// </summary>
        public bool HasValidRshId()
        {
            // Unlike RshId, this matches both the code value V and the coding system S, and it
            // skips RSH idents with a blank Id. For example, idents [RSH "", RSH "123"] pass here
            // even though RshId returns "".
            return Ident != null && Ident.Any(x => x.TypeId?.V == CodingSystems.IdTypesForOrganizations.Rsh.V && x.TypeId?.S == CodingSystems.IdTypesForOrganizations.Rsh.S && !string.IsNullOrWhiteSpace(x.Id));
        }

        /// <summary>
        /// Sjekk om organisasjonen har minst én av ENH-, HER- eller RSH-id satt.
        /// </summary>
        public bool HasValidId()
        {
            // Uses IsNullOrEmpty, so a whitespace-only id counts as set, which HasValidRshId does
            // not allow. Each id property takes only the first Ident of its type, so an empty
            // first ENH ident hides a later filled one.
            return !string.IsNullOrEmpty(EnhId) || !string.IsNullOrEmpty(HerId) || !string.IsNullOrEmpty(RshId);
        }

        /// <summary>
        /// Sjekk om organisasjonen er gyldig:
        /// 1) Alle elementer i Organisasjon/Ident har Id satt (ikke null/tom) og TypeId ulik null
        /// 2) Organisasjonen har en gyldig OrganisationName
        /// </summary>
        public bool IsValid()
        {
            // All returns true for an empty list, so an organisation with no Ident children is
            // valid whenever its name is not blank. The comparison with true turns a null result
            // from ?. into false.
            return Ident?.All(x => !string.IsNullOrWhiteSpace(x.Id) && x.TypeId != null) == true && !string.IsNullOrWhiteSpace(OrganisationName);
        }

        /// <summary>
        /// Matches on V only, ignoring S, and returns the first matching Id even if it is blank, or
        /// null when no Ident has that type. For example, idents [RSH "", RSH "123"] yield ""
        /// rather than "123".
        /// </summary>
        public string RshId =>
            this.Ident?.Where(ident => ident.TypeId?.V == CodingSystems.IdTypesForOrganizations.Rsh.V).Select(ident => ident.Id)
                .FirstOrDefault();

        /// <summary>
        /// Same first-match rule as RshId, applied to the ENH type.
        /// </summary>
        public string EnhId =>
            this.Ident?.Where(ident => ident.TypeId?.V == CodingSystems.IdTypesForOrganizations.Enh.V).Select(ident => ident.Id)
                .FirstOrDefault();

        /// <summary>
        /// Same first-match rule as RshId, applied to the HER type.
        /// </summary>
        public string HerId =>
            this.Ident?.Where(ident => ident.TypeId?.V == CodingSystems.IdTypesForOrganizations.Her.V).Select(ident => ident.Id)
                .FirstOrDefault();

        
    }
}
#pragma warning restore 1591
