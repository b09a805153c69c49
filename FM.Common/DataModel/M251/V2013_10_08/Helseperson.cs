namespace FM.Common.DataModel.M251.V2013_10_08 {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///Helseperson Innehåller opplysningene som er nødvendig
    ///slik at fagmiljøene kan benytte meldingsinnholdet i sine
    ///kliniske systemer
    ///</summary>
    public class Helseperson : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>Explicit conversion operator for conversion of XML element to <see cref="Helseperson"/> instance.</summary>
        /// <param name="xe">XML element.</param>
        /// <returns><see cref="Helseperson"/> element.</returns>
        public static explicit operator Helseperson (XElement xe) {
            // Typing goes through the MsgHead type manager, so this element resolves through the
            // type map registered there rather than one of its own.
            return FmTypedParsing.FmTypedServices.ToXTypedElement<Helseperson>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type; the dictionary must exist before BuildElementDictionary fills it,
        /// and the content model fixes the child order HprId, Fornavn, Etternavn, Spesialitet that
        /// SetElement keeps when elements are written.
        /// </summary>
        static Helseperson() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))});
        }
        
        /// <summary>Default constructor of <see cref="Helseperson"/> class that cretes an empty instance.</summary>
        public Helseperson() {
        }
        
        /// <summary>Gets or sets element <c>HprId</c>.</summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HprId {
            get {
                return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(base.GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }
        
        /// <summary>Gets or sets element <c>Fornavn</c>.</summary>
        public string Fornavn {
            get {
                return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>Gets or sets element <c>Etternavn</c>.</summary>
        public string Etternavn {
            get {
                return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>Gets or sets element <c>Spesialitet</c>.</summary>
        public FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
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
                return XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>Saves underlying XML to a file.</summary>        
        /// <param name="xmlFile">XML file to save underlying XML to.</param>        
        public void Save(string xmlFile) {
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>Saves underlying XML to a text writer.</summary>        
        /// <param name="tw">Text writer to save underlying XML to.</param>        
        public void Save(TextWriter tw) {
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>Saves underlying XML to an Xml writer.</summary>        
        /// <param name="xmlWriter">Xml writer to save underlying XML to.</param>        
        public void Save(XmlWriter xmlWriter) {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>Loads <see cref="Helseperson"/> from an XML file.</summary>
        /// <param name="xmlFile">Name of XML file that contains XML to load.</param>
        /// <returns><see cref="Helseperson"/> element.</returns>
        public static Helseperson Load(string xmlFile) {
            return FmTypedParsing.FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        /// <summary>Loads <see cref="Helseperson"/> from a <see cref="TextReader"/>.</summary>
        /// <param name="xmlFile"><see cref="TextReader"/> containing XML source for the new element.</param>
        /// <returns><see cref="Helseperson"/> element.</returns>
        public static Helseperson Load(TextReader xmlFile) {
            return FmTypedParsing.FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        /// <summary>Parses <see cref="Helseperson"/> from a string containing XML source.</summary>
        /// <param name="xml">String that contains XML source.</param>
        /// <returns><see cref="Helseperson"/> element.</returns>
        public static Helseperson Parse(string xml) {
            return FmTypedParsing.FmTypedServices.Parse<Helseperson>(xml);
        }
        
        /// <summary>Creates a copy of the <see cref="Helseperson"/> element.</summary>
        /// <returns><see cref="Helseperson"/> that is a copy of this instance.</returns>
        public override XTypedElement Clone() {
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<Helseperson>(this);
        }
        
        /// <summary>
        /// Maps each child element name to the type its getter casts to; a name added to the
        /// content model but not here would not be typed as the getter expects on load.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// Konstructør for direkte instansiering av M?pt
        /// </summary>
        /// <param name="user">Brukeren som skal plasseres inn i M?p som helseperson</param>
        public Helseperson(User user) {
            this.Etternavn = user.FamilyName;
            this.Fornavn = user.GivenName;
            this.HprId = new Felleskomponent.V1.Ident(user.HprIdent.Id, (FM.Common.DataModel.Stds.CV) CodingSystems.Identity.Hpr);
            // Spesialitet comes from GetFirstSpeciality by explicit cast, so only one specialty
            // ever goes into the message.
            this.Spesialitet = (FM.Common.DataModel.Stds.CV) user.GetFirstSpeciality;
         }

        /// <summary>
        /// Konstruktør for søking på helseperson i Procuracy-tjenesten.
        /// </summary>
        /// <param name="helseperson">Helsepersonen som det skal søkes på i Procuracy</param>
        public Helseperson(MsgHead.V2006_05_24.HealthcareProfessional helseperson) {
            // Only the first ident whose TypeId equals the Hpr coding system is used; later Hpr
            // idents are ignored.
            var hpr = helseperson.Idents.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Hpr);
            this.Etternavn = helseperson.FamilyName;
            this.Fornavn = helseperson.GivenName;
            this.HprId = (hpr != null) ? new Felleskomponent.V1.Ident(hpr.Id, (FM.Common.DataModel.Stds.CV) CodingSystems.Identity.Hpr) : null;

        }
        /// <summary>
        /// Konstruktør for søking på helseperson i dosetjenesten
        /// </summary>
        /// <param name="doctor">helsepersonen som det skal søkes på i Dosetjenesten</param>
        public Helseperson(MultiDoseDoctor doctor) {
            Etternavn = doctor.Name;
            HprId = new Felleskomponent.V1.Ident(doctor.Hpr, (FM.Common.DataModel.Stds.CV) CodingSystems.Identity.Hpr);
        }

        /// <summary>
        /// Konstruktør for valgt helseperson fra MottakerListe i dosetjenesten
        /// </summary>
        /// <param name="fullName">Hele navnet til helseperosnen. Vil tolkes som at man f?rste element er fornanvn og siste er etternavn</param>
        /// <param name="hprId">Hprnummeret til helsepersonen</param>
        public Helseperson(string fullName, string hprId) {
            if (!String.IsNullOrEmpty(fullName))
            {
                // Fallback so Fornavn is still set to the raw text if splitting finds no words.
                Fornavn = fullName;
                // Split() with no arguments splits on any whitespace, and dropping empty entries
                // removes runs of spaces. For example "Kari  Anne Nordmann" gives Kari, Anne,
                // Nordmann.
                List<string> names = fullName.Split().Where(s => !string.IsNullOrEmpty(s)).ToList();
                if (names.Any())
                {
                    // Middle names are dropped: "Kari Anne Nordmann" gives Fornavn Kari and
                    // Etternavn Nordmann. A single word sets only Fornavn.
                    Fornavn = names.First();
                    if (names.Count > 1)
                    {
                        Etternavn = names.Last();
                    }
                }
            }
            HprId = (String.IsNullOrEmpty(hprId)) ? null : new Felleskomponent.V1.Ident(hprId, (FM.Common.DataModel.Stds.CV)CodingSystems.Identity.Hpr);

        }

    }
}
