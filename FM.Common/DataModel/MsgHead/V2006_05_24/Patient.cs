/*
 * Adds derived, display-oriented properties and conversions to the schema-bound Patient element.
 * Gender and birth date come first from the stored Sex and DateOfBirth elements. When those are
 * missing, they are derived from the first non-empty identifier in the order Fnr, Dnr, Hnr, and
 * the age values build on that birth date. The identifier properties search the Ident list by
 * TypeId, and Fnr-typed numbers are checked through IdentHelper.ValidateActualIdType to see what
 * kind they actually are. UpdateFromPasient copies a Pasient into this element, and ToPasient
 * builds a Pasient from it, adding responsible doctors.
 */
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.Library;
using FM.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.MsgHead.V2006_05_24
{
    /// <typedef name="OidIdent" type="MsgHead.OidIdent"/>
    /// <annotation>
    ///   <documentation>Element som inneholder identifikasjonsdetaljene på et objekt i ulike elementer. Brukes der flere identifikatorer skal angis.</documentation>
    /// </annotation>
    ///<summary>
    /// Element som inneholder identifikasjonsdetaljene på et objekt i ulike elementer. Brukes der flere identifikatorer skal angis.
    ///</summary>
    public partial class Patient : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Delegates to CsGender.Description with the Gender value below, so the text follows the
        /// same fallback order.
        /// </summary>
        public string GenderText => CsGender.Description(Gender);

        public CsGenderEnum Gender
        {
            get
            {
                // Stays UnSpecified when there is no Sex code and none of Fnr, Dnr or Hnr is
                // present.
                CsGenderEnum retVal = CsGenderEnum.UnSpecified;
                // A Sex code with a non-empty value wins over any identifier; the null-conditional
                // also covers an absent Sex element.
                if (!string.IsNullOrEmpty(Sex?.V))
                {
                    retVal = CsGender.GetValue(Sex);
                }
                else if (!string.IsNullOrEmpty(Fnr))
                {
                    // Fnr is non-null only when its number checks out as Fnr, so an Fnr-typed
                    // entry holding another kind of number falls through to Dnr or Hnr, which also
                    // look at that entry.
                    retVal = Utilities.IdentHelper.GetGenderFromFnrOrDnr(Fnr);
                }
                else if (!string.IsNullOrEmpty(Dnr))
                {
                    retVal = IdentHelper.GetGenderFromFnrOrDnr(Dnr);
                }
                else if (!string.IsNullOrEmpty(Hnr))
                {
                    retVal = IdentHelper.GetGenderFromFnrOrDnr(Hnr);
                }
                return retVal;
            }
        }

        public string AgeText
        {
            get
            {
                string result = string.Empty;
                // Gives an empty string, not null, when no birth date can be found.
                if (DateOfBirthExtended.HasValue)
                    result = AgeFormatter.FormatAge(DateOfBirthExtended.Value);
                return result;
            }
        }
        public int Age
        {
            get
            {
                // Returns 0 when no birth date is known, which this value alone can't tell apart
                // from a real age of zero; AgeText gives an empty string in that case.
                int age = 0;
                if (DateOfBirthExtended.HasValue)
                    age = AgeFormatter.Age(DateOfBirthExtended.Value);
                return age;
            }
        }
        public DateTime? DateOfBirthExtended
        {
            get
            {
                DateTime? result = null;
                // The stored DateOfBirth takes precedence; otherwise the date is computed from the
                // first non-empty identifier in the order Fnr, Dnr, Hnr, each with its own
                // calculation, and null is returned when none exists.
                if (DateOfBirth.HasValue)
                    result = DateOfBirth;
                else if (!string.IsNullOrEmpty(Fnr))
                    result = IdentHelper.CalculateDobFromFnr(Fnr);
                else if (!string.IsNullOrEmpty(Dnr))
                    result = IdentHelper.CalculateDobFromDnr(Dnr);
                else if (!string.IsNullOrEmpty(Hnr))
                    result = IdentHelper.CalculateDobFromHnr(Hnr);
                return result;
            }
        }

        /// <summary>
        /// Builds display text in this order of preference: an identifier, then a masked birth
        /// date, then the first identifier of any type, and finally a fixed text.
        /// </summary>
        public string IdentityText
        {
            get
            {
                if (this.Ident != null && this.Ident.Count > 0)
                {
                    string result = null;
                    // Only the first Fnr-typed entry is used, and its number is checked to find
                    // out what kind it really is.
                    var id = this.Ident.FirstOrDefault(i => i.TypeId == CodingSystems.Identity.Fnr);
                    if (id != null)
                    {
                        string actualIdType = IdentHelper.ValidateActualIdType(id.Id);
                        if (actualIdType != null)
                        {
                            if ((CodingSystems.Identity.Fnr.V).Equals(actualIdType))
                            {
                                result = id.Id;
                            }
                            else
                            {
                                // When the check names another kind, that code is appended in
                                // parentheses, giving text of the form "number (code)".
                                result = id.Id + " (" + actualIdType + ")";
                            }
                        }
                        else
                        {
                            // A number the check can't classify is still shown as it is.
                            result = id.Id;
                        }
                    }
                    if (result == null)
                    {
                        // Dnr and Hnr entries are looked at only when no Fnr-typed entry gave
                        // text, and they are shown with their type code without any check.
                        id = this.Ident.FirstOrDefault(i => i.TypeId == CodingSystems.Identity.Dnr);
                        if (id != null)
                        {
                            result = id.Id + " (" + id.TypeId.V + ")";
                        }
                    }
                    if (result == null)
                    {
                        id = this.Ident.FirstOrDefault(i => i.TypeId == CodingSystems.Identity.Hnr);
                        if (id != null)
                        {
                            result = id.Id + " (" + id.TypeId.V + ")";
                        }
                    }
                    if (result != null)
                    {
                        // Inserts a space after the sixth character, so 12345678901 displays as
                        // "123456 78901"; any suffix in parentheses simply moves along.
                        if (result.Length > 6)
                        {
                            result = result.Insert(6, " ");
                        }
                        return result;
                    }
                }
                if (DateOfBirth.HasValue)
                {
                    // DateTime.MinValue counts as no date; 5 March 1987 renders as "050387 .....",
                    // with the year taken modulo 100.
                    if (DateOfBirth.Value > DateTime.MinValue)
                    {
                        return string.Format("{0:d2}{1:d2}{2:d2} .....", DateOfBirth.Value.Day, DateOfBirth.Value.Month, DateOfBirth.Value.Year % 100);
                    }
                }
                // Reached only when no Fnr, Dnr or Hnr entry produced text and no usable birth
                // date exists; shows the first identifier as "type: number".
                if (this.Ident != null && this.Ident.Count > 0)
                {
                    var identArray = this.Ident.FirstOrDefault();
                    return identArray.TypeId.V + ": " + identArray.Id;
                }
                // Fixed fallback used when there are no identifiers and no usable birth date.
                return "Identitet mangler";
            }
        }

        public string Fnr
        {
            get
            {
                // Only the first Fnr-typed entry is considered, and it is returned only if the
                // check also classifies it as Fnr; otherwise null, even when later Fnr-typed
                // entries exist.
                var id = Ident.Where(i => i.TypeId == CodingSystems.Identity.Fnr).FirstOrDefault();
                if (id == null || !(CodingSystems.Identity.Fnr.V).Equals(IdentHelper.ValidateActualIdType(id.Id)))
                {
                    return null;
                }
                return id.Id;
            }
        }
        public string Dnr
        {
            get
            {
                // A Dnr-typed entry is returned without any check; only when none exists is the
                // first Fnr-typed entry accepted, and then only if the check classifies it as Dnr.
                var id = Ident.Where(i => i.TypeId == CodingSystems.Identity.Dnr).FirstOrDefault();
                if (id == null)
                {
                    var fnr = Ident.Where(i => i.TypeId == CodingSystems.Identity.Fnr).FirstOrDefault();
                    return fnr != null && (CodingSystems.Identity.Dnr.V).Equals(IdentHelper.ValidateActualIdType(fnr.Id)) ? fnr.Id : null;
                }
                else
                {
                    return id.Id;
                }
            }
        }
        public string Hnr
        {
            get
            {
                // Same pattern as Dnr: a direct Hnr entry, or else an Fnr-typed entry whose number
                // checks as Hnr.
                var id = Ident.Where(i => i.TypeId == CodingSystems.Identity.Hnr).FirstOrDefault();
                if (id == null)
                {
                    var fnr = Ident.Where(i => i.TypeId == CodingSystems.Identity.Fnr).FirstOrDefault();
                    return fnr != null && (CodingSystems.Identity.Hnr.V).Equals(IdentHelper.ValidateActualIdType(fnr.Id)) ? fnr.Id : null;
                }
                else
                {
                    return id.Id;
                }
            }
        }

        public string Xxx
        {
            get
            {
                // Returns the first entry of this type, or null; no check is made on the number.
                var id = Ident.Where(i => i.TypeId == CodingSystems.Identity.Xxx).FirstOrDefault();
                return id?.Id;
            }
        }

        public void UpdateFromPasient(Pasient pasient)
        {
            // Passes no known identifiers, so only duplicates already present in Ident are
            // skipped.
            UpdateFromPasient(pasient, null);
        }

        /// <summary>
        /// Overwrites address, names, birth date, nationality, sex and TeleCom from the Pasient,
        /// but only adds to Ident and never removes from it.
        /// </summary>
        public void UpdateFromPasient(Pasient pasient, IList<V2006_05_24.Ident> knownIdents)
        {
            // A missing source address still produces an empty Address element rather than none,
            // and the string parts default to empty strings.
            this.Address = pasient.Adresse == null ? new Address() : new V2006_05_24.Address() { City = pasient.Adresse.City ?? string.Empty, Country = (CS)pasient.Adresse.Country, County = (CS)pasient.Adresse.County, PostalCode = pasient.Adresse.PostalCode ?? string.Empty, Postbox = pasient.Adresse.Postbox ?? string.Empty, StreetAdr = pasient.Adresse.StreetAdr ?? string.Empty, Type = (CS)pasient.Adresse.Type };
            this.DateOfBirth = pasient.Fodseldato;
            this.FamilyName = pasient.Etternavn ?? string.Empty;
            this.GivenName = pasient.Fornavn ?? string.Empty;
            this.MiddleName = pasient.Mellomnavn ?? string.Empty;
            this.Nationality = (CS)pasient.Nasjonalitet;
            this.Sex = (CS)pasient.Kjonn;
            // TeleCom is cleared and rebuilt, unlike Ident, which keeps its existing entries.
            this.TeleCom.Clear();

            foreach (var i in pasient.Id)
            {
                    // Skips an identifier whose Id and TypeId value already exist on this patient
                    // or in knownIdents, so repeated updates don't add duplicates.
                    if(this.Ident.FirstOrDefault(x => x.Id == i.Id && x.TypeId.V == i.TypeId.V) != null || (knownIdents != null && knownIdents.FirstOrDefault(kId => kId.Id == i.Id && kId.TypeId.V == i.TypeId.V) != null))
                    {
                        continue;
                    }

                    this.Ident.Add(new Ident()
                {
                    Id = i.Id,
                    TypeId = (CV)i.TypeId
                });
                  

            }
            foreach (var t in pasient.Telekommunikasjon)
            {
                // Telecom entries without an address are dropped.
                if (t.TeleAddress != null)
                {
                    this.TeleCom.Add(new TeleCom()
                    {
                        TeleAddress = new URL() { V = t.TeleAddress.V },
                        TypeTelecom = t.TypeTelecom == null ? null : new CS()
                        {
                            V = t.TypeTelecom.V,
                            DN = t.TypeTelecom.DN
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Whitespace-only strings become null on the way out, the reverse of UpdateFromPasient,
        /// which turns nulls into empty strings.
        /// </summary>
        public Pasient ToPasient(List<ResponsibleDoctor> responsibleDoctors, MultiDoseDoctor currentMultidoseDoctor)
        {
            Pasient result = new Pasient();
            result.Adresse = Address == null ? null : new Felleskomponent.V1.Address()
            {
                City = string.IsNullOrWhiteSpace(Address.City) ? null : Address.City,
                Country = (Stds.CS)Address.Country,
                County = (Stds.CS)Address.County,
                PostalCode = string.IsNullOrWhiteSpace(Address.PostalCode) ? null : Address.PostalCode,
                Postbox = string.IsNullOrWhiteSpace(Address.Postbox) ? null : Address.Postbox,
                StreetAdr = string.IsNullOrWhiteSpace(Address.StreetAdr) ? null : Address.StreetAdr,
                Type = (Stds.CS)Address.Type
            };
            result.Fodseldato = DateOfBirth;
            result.Etternavn = string.IsNullOrWhiteSpace(FamilyName) ? null : FamilyName;
            result.Fornavn = string.IsNullOrWhiteSpace(GivenName) ? null : GivenName;
            result.Mellomnavn = string.IsNullOrWhiteSpace(MiddleName) ? null : MiddleName;
            result.Nasjonalitet = (Stds.CS)Nationality;
            result.Kjonn = (Stds.CS)Sex;
            foreach (var i in Ident)
            {
                // Every identifier is copied, including ones with repeated values.
                result.Id.Add(new Felleskomponent.V1.Ident(i.Id, (Stds.CV)i.TypeId));
            }
            foreach (var t in TeleCom)
            {
                // Unlike UpdateFromPasient, TeleCom entries are not filtered on their address
                // here.
                result.Telekommunikasjon.Add(new Felleskomponent.V1.TeleCom()
                {
                    TeleAddress = new Stds.URL() { V = t.TeleAddress.V },
                    TypeTelecom = t.TypeTelecom == null ? null : new Stds.CS()
                    {
                        V = t.TypeTelecom.V,
                        DN = t.TypeTelecom.DN
                    }
                });
            }

            if (responsibleDoctors != null)
            {
                foreach (var r in responsibleDoctors)
                {
                    // AnsvarligLege is created only when there is a doctor to add, so it stays
                    // null for a null or empty list.
                    if (result.AnsvarligLege == null)
                    {
                        result.AnsvarligLege = new List<AnsvarligLege>();
                    }
                    result.AnsvarligLege.Add(new AnsvarligLege()
                    {
                        Etternavn = r.FamilyName,
                        Fornavn = r.GivenName,
                        Hpr = r.HprId,
                        Rolle = (Stds.CS)r.Role,
                        Spesialitet = (Stds.CV)r.Speciality
                    });
                }
            }
            if (currentMultidoseDoctor != null)
            {
                // The current multidose doctor is appended only if no listed doctor already has
                // the multidose role; for example, one responsible doctor in another role gives
                // two entries in the result.
                if (result.AnsvarligLege == null || result.AnsvarligLege.All(x => x.Rolle != CodingSystems.RoleToPatientM25.MultidoseDoctor))
                {
                    if (result.AnsvarligLege == null)
                    {
                        result.AnsvarligLege = new List<AnsvarligLege>();
                    }
                    result.AnsvarligLege.Add(new AnsvarligLege()
                    {
                        Fornavn = currentMultidoseDoctor.Name,
                        Hpr = currentMultidoseDoctor.Hpr,
                        Rolle = (Stds.CS)CodingSystems.RoleToPatientM25.MultidoseDoctor
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// True also when the Hnr comes from an Fnr-typed entry that checks as Hnr.
        /// </summary>
        public bool PatientHasHjelpenummer => Hnr != null;

        /// <summary>
        /// An Fnr-typed entry that fails the check counts as missing here unless the check
        /// classifies it as Dnr.
        /// </summary>
        public bool HasNoFnrAndDnr => string.IsNullOrWhiteSpace(Fnr) && string.IsNullOrWhiteSpace(Dnr);
    }
}
