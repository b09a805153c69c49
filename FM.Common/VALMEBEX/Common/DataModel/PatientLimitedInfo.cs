using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel.Stds;
using VALMEBEX.Common.Utilities;
using FM.Common.DataModel;
using FM.Common.Utilities;
using Felleskomponent = FM.Common.DataModel.Felleskomponent;

namespace VALMEBEX.Common.DataModel
{
    /// <summary>
    /// Most properties have private setters, so their values are set once here in the constructor;
    /// LastKjLookupTime alone has a public setter.
    /// </summary>
    [DataContract]
    public class PatientLimitedInfo
    {
        public PatientLimitedInfo(Guid id, string givenName, string middleName, string familyName, CsGenderEnum gender,
                                  DateTime? dateOfBirth,
                                  string fnr, string dnr, string hnr, string xxx, bool lastNameFirst, DateTime? lastM95Time, DateTime? lastKjLookupTime, bool hasLocalMultidoseDoctor, bool lastRfLookupWithM251, bool lastRfLookupWithM252, bool pllRegistered, bool lastM95WasLimited, List<string> knownIdents)
        {
            Id = id;
            GivenName = givenName;
            MiddleName = middleName;
            FamilyName = familyName;
            Gender = gender;
            DateOfBirth = dateOfBirth;
            Fnr = fnr;
            Dnr = dnr;
            Hnr = hnr;
            Xxx = xxx;
            ShowLastNameFirstInFullName = lastNameFirst;
            LastM95Time = lastM95Time;
            LastKjLookupTime = lastKjLookupTime;
            HasLocalMultidoseDoctor = hasLocalMultidoseDoctor;
            LastRfLookupWithM251 = lastRfLookupWithM251;
            LastRfLookupWithM252 = lastRfLookupWithM252;
            PllRegistered = pllRegistered;
            LastM95WasLimited = lastM95WasLimited;
            // A null list is replaced with an empty one so KnownIdents is never null after
            // construction.
            KnownIdents = knownIdents ?? new List<string>();
        }

        [DataMember]
        public Guid Id { get; private set; }
        [DataMember]
        public string GivenName { get; private set; }
        [DataMember]
        public string MiddleName { get; private set; }
        [DataMember]
        public string FamilyName { get; private set; }
        [DataMember]
        public CsGenderEnum Gender { get; private set; }
        [DataMember]
        public DateTime? DateOfBirth { get; private set; }

        /// <summary>
        /// Not a data member, so it is recomputed on each read from the serialized fields rather
        /// than sent over the wire.
        /// </summary>
        public DateTime? DateOfBirthExtended
        {
            get
            {
                var dob = this.DateOfBirth;
                if(!dob.HasValue)
                {
                    // The date of birth is derived only when none was supplied, trying Fnr first,
                    // then Dnr, then Hnr; the first non-blank number wins even if a later one
                    // would give a different date.
                    if(string.IsNullOrWhiteSpace(this.Fnr))
                    {
                        if (string.IsNullOrWhiteSpace(this.Dnr))
                        {
                            if (string.IsNullOrWhiteSpace(this.Hnr))
                            {
                                // With no stored date and all three numbers blank or whitespace
                                // there is nothing to derive from, so the result is null.
                                return null;
                            }

                            return IdentHelper.CalculateDobFromHnr(this.Hnr);

                        }
                        else
                        {
                            return IdentHelper.CalculateDobFromDnr(this.Dnr);

                        }
                    }
                    else
                    {
                        return IdentHelper.CalculateDobFromFnr(this.Fnr);

                    }


                }

                return dob;
            }
        }

        public int Age
        {
            get
            {
                // A patient with no known or derivable birth date reports age 0, which callers
                // cannot tell apart from a real age under one year.
                if (!DateOfBirthExtended.HasValue)
                {
                    return 0;
                }
               else
                {
                    // DateOfBirthExtended is evaluated twice here, so any derivation from an
                    // identity number runs twice per read.
                    return FM.Common.DataModel.Library.AgeFormatter.Age(DateOfBirthExtended.Value);
                }
            }
        }

        

        [DataMember]
        public string Fnr { get; private set; }
        [DataMember]
        public string Dnr { get; private set; }
        [DataMember]
        public string Hnr { get; private set; }
        [DataMember]
        public string Xxx { get; private set; }
        [DataMember]
        public List<string> KnownIdents { get; private set; }

        [DataMember]
        public bool ShowLastNameFirstInFullName { get; private set; }

        /// <summary>
        /// Recomputed on every read from the three name parts and the ordering flag; it is not
        /// serialized.
        /// </summary>
        public string FullName { get { return FormatFullName.GetFullName(GivenName, MiddleName, FamilyName, ShowLastNameFirstInFullName); } }

        /// <summary>
        /// True only when both Fnr and Dnr are null, empty or whitespace; Hnr and Xxx are ignored.
        /// </summary>
        public bool HasNoFnrAndDnr { get { return string.IsNullOrWhiteSpace(Fnr) && string.IsNullOrWhiteSpace(Dnr); } }

        /// <summary>
        /// Only valid during the execution of the M95-operation
        /// Should only be set there, sent to the client on the client side request of M95
        /// Will not be stored in any database
        /// </summary>
        [DataMember]
        public DateTime? LastM95Time { get; private set; }



        /// <summary>
        /// Only valid during the execution of the Lookup-operation
        /// Should only be set there, sent to the client on the client side request of KJ-oppslag
        /// Will not be stored in any database
        /// </summary>
        [DataMember]
        public DateTime? LastKjLookupTime { get; set; }


        /// <summary>
        /// If <see cref="LastM95Time"/> has a value, this one has a value too. True if the last M95 looked for limited information
        /// </summary>
        [DataMember]
        public bool LastM95WasLimited { get; private set; }

        [DataMember]
        public bool HasLocalMultidoseDoctor { get; private set; }

        /// <summary>
        /// Only valid during the execution of the Lookup-operation
        /// Should only be set there, sent to the client on the client side request of KJ-oppslag
        /// Will not be stored in any database
        /// </summary>
        [DataMember]
        public bool LastRfLookupWithM251 { get; private set; }


        /// <summary>
        /// Only valid during the execution of the Lookup-operation
        /// Should only be set there, sent to the client on the client side request of KJ-oppslag
        /// Will not be stored in any database
        /// </summary>
        [DataMember]
        public bool LastRfLookupWithM252 { get; private set; }

        /// <summary>
        /// Only valid during the execution of the M95-operation
        /// Should only be set there, sent to the client on the client side request of M95
        /// Will not be stored in any database
        /// </summary>
        [DataMember]
        public bool PllRegistered { get; private set; }

        /// <summary>
        /// Returns null, not an empty list, when all four numbers are null or empty, so callers
        /// must check for null before iterating.
        /// </summary>
        public List<Felleskomponent.V1.Ident> Idents
        {
            get
            {
                List<Felleskomponent.V1.Ident> ret = null;
                // These checks use IsNullOrEmpty while DateOfBirthExtended and HasNoFnrAndDnr use
                // IsNullOrWhiteSpace, so a whitespace-only number still produces an Ident here.
                if (!string.IsNullOrEmpty(Fnr))
                {
                    // Order in the list is always Fnr, Dnr, Hnr, Xxx, each at most once, and each
                    // call builds a new list.
                    ret = new List<Felleskomponent.V1.Ident>() { new Felleskomponent.V1.Ident() { Id = Fnr, TypeId = (CV)CodingSystems.Identity.FromValue(CodingSystems.Identity.Fnr.V) } };
                }
                if (!string.IsNullOrEmpty(Dnr))
                {
                    var v = new Felleskomponent.V1.Ident() { Id = Dnr, TypeId = (CV)CodingSystems.Identity.FromValue(CodingSystems.Identity.Dnr.V) };
                    if (ret == null)
                    {
                        ret = new List<Felleskomponent.V1.Ident>() { v };
                    }
                    else
                    {
                        ret.Add(v);
                    }

                }
                if (!string.IsNullOrEmpty(Hnr))
                {
                    var v = new Felleskomponent.V1.Ident() { Id = Hnr, TypeId = (CV)CodingSystems.Identity.FromValue(CodingSystems.Identity.Hnr.V) };
                    if (ret == null)
                    {
                        ret = new List<Felleskomponent.V1.Ident>() { v };
                    }
                    else
                    {
                        ret.Add(v);
                    }

                }
                if (!string.IsNullOrEmpty(Xxx))
                {
                    var v = new Felleskomponent.V1.Ident() { Id = Xxx, TypeId = (CV)CodingSystems.Identity.FromValue(CodingSystems.Identity.Xxx.V) };
                    if (ret == null)
                    {
                        ret = new List<Felleskomponent.V1.Ident>() { v };
                    }
                    else
                    {
                        ret.Add(v);
                    }

                }

                return ret;
            }
        }

    }
}
