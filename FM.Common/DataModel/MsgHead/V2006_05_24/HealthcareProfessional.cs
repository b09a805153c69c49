/*
 * Wraps a healthcare professional element as a typed object, and adds derived values for
 * identifiers, names, date of birth and gender. Single children are read and written through
 * GetElement and SetElement. The repeating children Ident and TeleCom are exposed as lazily
 * created lists bound to this element. Static tables built once per type supply the library with
 * child types and child order. The second partial part builds on the Ident list: Idents fills
 * missing type values, Fnr, DNR, Hnr and Hpr pick identifiers from it, and DateOfBirthExtended,
 * IdentityText and Gender fall back from stored fields to those identifiers.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24
{
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    /// <summary>
    ///An XTypedElement representing the global element &apos;HealthcareProfessional&apos; from the namespace &apos;http://www.kith.no/xmlstds/msghead/2006-05-24&apos;.
    ///</summary>
    /// <remarks>
    ///<para id="xsdDoc">
    ///<para>Informasjon om behandler</para>
    ///</para>
    ///<para id="ocl">
    ///<h3>OCL Constraint #1</h3>
    ///<pre>XmlTypeCode(self) = XmlTypeCode.Date or (self->size() = 1 and (not self.HPR.TypeId.S-&gt;exists(s : String | s.startsWith(&apos;2.16.578.1.12.4.1.1&apos;)) or not self.HPR.TypeId.V-&gt;exists(v : String | v.toInteger() &gt; 700000 and v.toIntegerOrElse(0) &lt; 752000)) or ((self.HPR.TypeId.S-&gt;exists(s : String | s.startsWith(&apos;2.16.578.1.12.4.1.1&apos;)) and self.HPR.TypeId.V-&gt;exists(v : String | v.toInteger() &gt; 700000 and v.toIntegerOrElse(0) &lt; 752000)) implies XmlHelper.inDateRange(XmlTypeCode.Date, self, self.HPR.TypeId.V.toInteger().hprDateBorn(), self.HPR.TypeId.V.toInteger().hprDateDeath())) or (not self->size() = 1 and not XmlTypeCode(self) = XmlTypeCode.Date)</pre>
    ///<address>HealthcareProfessional/DateOfBirth</address>
    ///</para>
    ///<para id="ocl">
    ///<h3>OCL Constraint #2</h3>
    ///<pre>self.TypeHealthcareProfessional.V-&gt;forAll(x : String | x = &apos;LE&apos; or x = &apos;TL&apos; or x = &apos;TH&apos;) or (self.Nationality -&gt; isEmpty() and self.DateOfBirth -&gt; isEmpty() and self.Sex -&gt; isEmpty() and self.FamilyName -&gt; isEmpty() and self.MiddleName -&gt; isEmpty() and self.GivenName -&gt; isEmpty()) or (not self.Nationality -&gt; isEmpty() and not self.DateOfBirth -&gt; isEmpty() and not self.Sex -&gt; isEmpty() and not self.FamilyName -&gt; isEmpty() and not self.GivenName -&gt; isEmpty())</pre>
    ///<address>HealthcareProfessional</address>
    ///</para>
    ///</remarks>
    public partial class HealthcareProfessional : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrapper for the Ident children. It stays null until the Ident getter or
        /// setter creates it, and the setter resets it to null when given null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Ident> IdentField;
        
        /// <summary>
        /// Cached list wrapper for the TeleCom children, handled by the same rules as IdentField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<TeleCom> TeleComField;
        
        /// <summary>
        /// Static map from each of the eleven child names to its .NET type, shared by all instances
        /// and filled once by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static ordered sequence of the eleven child names, returned by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement into a HealthcareProfessional through
        /// FmTypedServices.ToXTypedElement, using the shared type manager.
        /// </summary>
        public static explicit operator HealthcareProfessional(System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<HealthcareProfessional>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is allocated before BuildElementDictionary fills it. The content model is
        /// built last and does not depend on the dictionary.
        /// </summary>
        static HealthcareProfessional()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Child order: TypeHealthcareProfessional, RoleToPatient, the three name parts,
            // DateOfBirth, Sex, Nationality, then the Ident list, Address and the TeleCom list.
            contentModel = new SequenceContentModelEntity(
                        new ContentModelEntity[] {
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("TypeHealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }

        public HealthcareProfessional()
        { }
        
        /// <summary>
        /// A CS child read by cast and written whole. Sex and Nationality work the same way.
        /// </summary>
        public CS TypeHealthcareProfessional {
            get {
                return ((CS)(GetElement(System.Xml.Linq.XName.Get("TypeHealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("TypeHealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// The only child typed as CV. It is otherwise read and written like the CS children.
        /// </summary>
        public CV RoleToPatient {
            get {
                return ((CV)(GetElement(System.Xml.Linq.XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// Name parts are text children, parsed and written with the built-in xs:string datatype.
        /// MiddleName and GivenName follow this pattern.
        /// </summary>
        public string FamilyName {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string MiddleName {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string GivenName {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns null when the child is absent. Otherwise the text is parsed as xs:date, so a
        /// child holding 1970-01-05 yields a DateTime of 5 January 1970. Every read parses the text
        /// again.
        /// </summary>
        public System.Nullable<System.DateTime> DateOfBirth {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                if ((value == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                return new System.Nullable<System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public CS Sex {
            get {
                return ((CS)(GetElement(System.Xml.Linq.XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        public CS Nationality {
            get {
                return ((CS)(GetElement(System.Xml.Linq.XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// Creates the list wrapper on first read and caches it, so later reads return the same
        /// object bound to this element and to the Ident name.
        /// </summary>
        public System.Collections.Generic.IList<Ident> Ident {
            get {
                if ((this.IdentField == null)) {
                    this.IdentField = new XTypedList<Ident>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return this.IdentField;
            }
            // A null value drops only the cached wrapper. With no wrapper yet,
            // XTypedList.Initialize builds one from the given items. Otherwise
            // FmTypedServices.SetList loads the items into the existing wrapper.
            set {
                if ((value == null)) {
                    this.IdentField = null;
                }
                else {
                    if ((this.IdentField == null)) {
                        this.IdentField = XTypedList<Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.IdentField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// A single child typed as the Address class, read by cast and written whole.
        /// </summary>
        public Address Address {
            get {
                return ((Address)(GetElement(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// Same lazy wrapper and three-way setter as Ident, applied to the TeleCom children.
        /// </summary>
        public System.Collections.Generic.IList<TeleCom> TeleCom {
            get {
                if ((this.TeleComField == null)) {
                    this.TeleComField = new XTypedList<TeleCom>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return this.TeleComField;
            }
            set {
                if ((value == null)) {
                    this.TeleComField = null;
                }
                else {
                    if ((this.TeleComField == null)) {
                        this.TeleComField = XTypedList<TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.TeleComField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the shared static map itself, not a copy.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }
        
        /// <summary>
        /// Reported as a global element, which fits the Load, Parse and Save members that only this
        /// class has.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement, through FmTypedServices.Save
        /// to a file path, a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// The static Load overloads and Parse build a typed instance through the matching generic
        /// FmTypedServices method, from a file path, a TextReader or an XML string.
        /// </summary>
        public static HealthcareProfessional Load(string xmlFile)
        {
            return FmTypedServices.Load<HealthcareProfessional>(xmlFile);
        }
        
        public static HealthcareProfessional Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<HealthcareProfessional>(xmlFile);
        }
        
        public static HealthcareProfessional Parse(string xml)
        {
            return FmTypedServices.Parse<HealthcareProfessional>(xml);
        }
        
        /// <summary>
        /// Produces a new HealthcareProfessional through FmTypedServices.CloneXTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<HealthcareProfessional>(this);
        }
        
        /// <summary>
        /// DateOfBirth is registered as DateTime, not as the nullable type the property exposes. As
        /// in Address, a duplicate name or a second call would make Add throw.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TypeHealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Address));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TeleCom));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.MsgHead.V2006_05_24
{
    using System.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System;
    using System.Collections.Generic;
    using FM.Common.Utilities;

    public partial class HealthcareProfessional
    {
        /// <summary>Tilpass visningen av navnet til personen som skal vises.</summary>
        /// <param name="showLastNameFirst">
        /// Hvis satt til <c>true</c> blir navnet vist med etternavnet først med komma etter, deretter fornavnet og evnetuelt mellomnavn.
        /// Hvis satt til <c>false</c> (standard) blir navnet vist med alle delene separert med mellomrom,
        /// rekkefølgen er fornavn, mellomnavn og etternavn.</param>
        public string FullName(bool showLastNameFirst)
        {
            // FormatFullName.GetFullName builds the text from the given, middle and family name
            // children in the order chosen by showLastNameFirst.
            return FormatFullName.GetFullName(GivenName, MiddleName, FamilyName, showLastNameFirst);
        }

        /// <summary>Return identifiers from DataModel. Missing type values of each identifier are filled in</summary>
        public IList<Ident> Idents
        {
            // Forwards to the Ident setter, so a null value or a new list follows that setter's
            // three cases.
            set
            {
                Ident = value;
            }
            // Every read calls FixMissingTypeValues with CodingSystems.Identity.AllIdentities on
            // each element of Ident, then returns that same list. Fnr, DNR, Hnr and Hpr all read
            // through here, so each of them repeats this pass.
            get
            {
                foreach (var ignoredIdent in Ident)
                {
                    ignoredIdent.FixMissingTypeValues(CodingSystems.Identity.AllIdentities);
                }
                return Ident;
            }
        }

        /// <summary>Return fnr value</summary>
        public string Fnr
        {
            get
            {
                // Takes the first identifier whose TypeId equals the Fnr coding value. The
                // null-conditional returns null when none matches.
                return Idents.Where(i => i.TypeId == CodingSystems.Identity.Fnr).FirstOrDefault()?.Id;
            }
        }

        public string DNR
        {
            get
            {
                // Unlike Fnr, Hnr and Hpr, this matches through GetSingleIdent on both the coding
                // system string and the code, comparing the S and V parts separately.
                return GetSingleIdent("2.16.578.1.12.4.1.1.8116", CodingSystems.Identity.Dnr.V)?.Id;
            }
        }

        /// <summary>Return hnr value</summary>
        public string Hnr
        {
            get
            {
                // Same lookup as Fnr, keyed on the Hnr coding value.
                return Idents.Where(i => i.TypeId == CodingSystems.Identity.Hnr).FirstOrDefault()?.Id;
            }

        }

        /// <summary>Return Hpr number</summary>
        public string Hpr
        {
            // Same lookup as Fnr, keyed on the Hpr coding value.
            get { return Idents.Where(i => i.TypeId == CodingSystems.Identity.Hpr).FirstOrDefault()?.Id; }
        }

        /// <summary>
        /// Returns the first identifier whose TypeId.S equals codingSystem and whose TypeId.V
        /// equals value, or null when none does.
        /// </summary>
        private Ident GetSingleIdent(string codingSystem, string value)
        {
            return Idents.FirstOrDefault(i => i.TypeId.S == codingSystem && i.TypeId.V == value);
        }

        /// <summary>
        /// DateOfBirth, otherwise derived from Fnr or DNR
        /// If no dob info, null is returned
        /// </summary>
        public DateTime? DateOfBirthExtended
        {
            get
            {
                // The sources are tried in order: the stored DateOfBirth child, then a date
                // computed from Fnr, then one from DNR. The first that is present wins, and the
                // result is null when none of the three is present.
                DateTime? dateOfBirth = null;
                if (DateOfBirth != null)
                {
                    dateOfBirth = DateOfBirth;
                }
                else if (!string.IsNullOrEmpty(Fnr))
                {
                    dateOfBirth = IdentHelper.CalculateDobFromFnr(Fnr);
                }
                else if (!string.IsNullOrEmpty(DNR))
                {
                    dateOfBirth = IdentHelper.CalculateDobFromDnr(DNR);
                }

                return dateOfBirth;
            }
        }

        /// <summary>
        /// Individets - Person
        /// </summary>
        /// <value>
        /// IdentityText
        /// Idents - Person
        /// </value>
        public String IdentityText
        {
            get
            {
                // With identifiers present, Fnr is preferred over DNR and the DateOfBirth branch
                // is skipped. With no identifiers, a masked date is shown. When nothing yields
                // text, it falls back to the first identifier or to a fixed message.
                string result = null;
                if (this.Ident != null && this.Ident.Count > 0)
                {
                    // A DNR is marked with the suffix " (DNR)". Fnr is tested first, so a DNR is
                    // used only when no Fnr identifier exists.
                    result = Fnr ?? ((DNR == null) ? null : DNR + " (DNR)");
                    //Adding " " between.
                    if (result != null && result.Length > 6)
                    {
                        // Inserts a space after the sixth character. For example, 01017012345
                        // becomes 010170 12345, and a DNR 41017012345 becomes 410170 12345 (DNR).
                        result = result.Insert(6, " ");
                    }
                }
                else if (DateOfBirth != null)
                {
                    // A date equal to DateTime.MinValue produces no text, so it drops through to
                    // the fallback below.
                    if (DateOfBirth.Value > System.DateTime.MinValue)
                    {
                        // Day, month and the year modulo 100, each two digits, then a masked tail.
                        // For 5 January 1970 this gives 050170 followed by a space and five dots.
                        result = string.Format("{0:d2}{1:d2}{2:d2} .....", DateOfBirth.Value.Day,
                            DateOfBirth.Value.Month, DateOfBirth.Value.Year % 100);
                    }
                }

                // This is reached when identifiers exist but neither Fnr nor DNR matched, or when
                // there are no identifiers and no usable date.
                if (result == null)
                {
                    if (this.Ident != null && this.Ident.Count > 0)
                    {
                        var ident = this.Ident.FirstOrDefault();
                        // Shows the first identifier as its TypeId.DN text, a colon, then its Id.
                        // Fnr has already passed the list through Idents at this point, so
                        // FixMissingTypeValues has run on it.
                        result = ident.TypeId.DN + ": " + ident.Id;
                    }
                    else
                    {
                        // Used only when there are no identifiers at all and the date gave no
                        // text.
                        result = "Identitet mangler";
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Extracts gender from FNR or DNR (if present).
        /// </summary>
        /// <returns>Gender or null</returns>
        public CS Gender
        {
            get
            {
                // Starts as UnSpecified and keeps that value when no source applies. A non-empty
                // Sex code wins. After that, the first non-empty value among Fnr, DNR and Hnr is
                // passed to IdentHelper.GetGenderFromFnrOrDnr.
                CsGenderEnum gender = CsGenderEnum.UnSpecified;
                if (Sex != null && (!string.IsNullOrEmpty(Sex.V)))
                {
                    gender = CsGender.GetValue(Sex);
                }
                else if (!string.IsNullOrEmpty(Fnr))
                {
                    gender = IdentHelper.GetGenderFromFnrOrDnr(Fnr);
                }
                else if (!string.IsNullOrEmpty(DNR))
                {
                    gender = IdentHelper.GetGenderFromFnrOrDnr(DNR);
                }
                else if (!string.IsNullOrEmpty(Hnr))
                {
                    gender = IdentHelper.GetGenderFromFnrOrDnr(Hnr);
                }

                // The chosen enum value, UnSpecified included, is turned into a CS by
                // CsGender.CreateGender.
                return CsGender.CreateGender(gender);
            }
        }
    }
}
