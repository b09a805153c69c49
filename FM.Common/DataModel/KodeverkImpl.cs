/*
 * Wrappers over code lists built from an OppfKodeverk, each bound to a fixed Oid. Most override
 * All to return the base list sorted by V or DN. Some fall back to a built-in set when the base
 * list is empty: an embedded XML resource for AtcCodes, Icd10RefhjemmelCodes and
 * IcpcRefhjemmelCodes, and hard-coded properties for DoseringEnhet and Form. AtcCodes keeps a
 * code-to-value dictionary that GetName, FromValue and GetCache share and fill lazily from All.
 * StrengthUnit reshapes its entries when any code is purely digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using System.Data.Linq.Mapping;
using System.Xml.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;

namespace FM.Common.DataModel
{
    public class AtcCodes : CodingSystemCodedValueBase, IAtcCodes
    {
        public AtcCodes(OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public const string oid = "2.16.578.1.12.4.1.1.7180";

        /// <summary>
        /// Holds the list that All last produced. It is rebuilt from base on every call while the
        /// base has entries; otherwise it is filled once from AtcCodes.xml and then reused.
        /// </summary>
        private List<CodedValue> allList;

        /// <summary>
        /// Maps code V to its CodedValue. It is filled as a side effect of loading the XML in All,
        /// or lazily from All by GetName, FromValue and GetCache whenever it is empty.
        /// </summary>
        private Dictionary<string, CodedValue> atcCodes = new Dictionary<string, CodedValue>();

        public override IList<CodedValue> All
        {
            get
            {
                // Whenever the base list has entries, it is re-sorted by V with the default string
                // comparer on every read.
                if (base.All != null && base.All.Count > 0)
                {
                    allList = base.All.OrderBy(cv => cv.V).ToList();
                }
                else
                {
                    // The resource is read only while allList is empty. Later reads return the
                    // same list instance until the base list gains entries.
                    if (allList == null || allList.Count == 0)
                    {
                        allList = new List<CodedValue>();

                        // Each child element must carry Code and Name attributes, because
                        // Attribute(...).Value on a missing attribute throws. Entries are kept in
                        // file order, not sorted.
                        foreach (XElement element in CodingSystemBase.LoadXmlResource("AtcCodes.xml").Elements())
                        {
                            CodedValue atcCode = new CodedValue
                            {
                                S = Oid,
                                V = element.Attribute("Code").Value,
                                DN = element.Attribute("Name").Value,
                            };
                            // The indexer overwrites earlier entries, so a code that appears twice
                            // in the file maps to its last element, while allList keeps both.
                            atcCodes[atcCode.V] = atcCode;
                            allList.Add(atcCode);
                        }
                    }
                }
                return allList;
            }

        }

        public override string Oid
        {
            get { return oid; }
        }

        /// <summary>
        /// Returns the DN for a code, or null when the code is unknown. The argument must not be
        /// null, since a dictionary lookup rejects null keys.
        /// </summary>
        public string GetName(string atcCode)
        {
            if (atcCodes == null || atcCodes.Count == 0)
            {
                atcCodes = new Dictionary<string, CodedValue>();
                foreach (CodedValue atc in this.All)
                {
                    atcCodes[atc.V] = atc;
                }
            }
            
            return atcCodes.TryGetValue(atcCode, out var found) ? found?.DN : null;
        }

        /// <summary>
        /// A null value gives null. A known code gives the cached instance itself, so it is shared
        /// with every other caller. An unknown code, such as "X99", gives a new CodedValue with
        /// only V set (S and DN stay null), and it is not added to the cache.
        /// </summary>
        public override CodedValue FromValue(string value)
        {
            if (value != null)
            {
                 if (atcCodes == null || atcCodes.Count == 0)
                {
                    atcCodes = new Dictionary<string, CodedValue>();
                    foreach (CodedValue atc in this.All)
                    {
                        atcCodes[atc.V] = atc;
                    }
                }


                if (!atcCodes.TryGetValue(value, out var found))
                    {
                    found = new CodedValue() { V = value };
                }
                return found;
            }

            return null;
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so changes a caller makes are seen by
        /// GetName and FromValue.
        /// </summary>
        public Dictionary<string, CodedValue> GetCache()
        {
            if (atcCodes == null || atcCodes.Count == 0)
            {
                atcCodes = new Dictionary<string, CodedValue>();
                foreach (CodedValue atc in this.All)
                {
                    atcCodes[atc.V] = atc;
                }
            }
            return atcCodes;
        }
    }

    public class Bruksomrade : CodingSystemCodedValueBase, IBruksomrade
    {
        public Bruksomrade(OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public const string oid = "2.16.578.1.12.4.1.1.7488";

        public override IList<CodedValue> All
        {
            get
            {
                // Sorted by display name rather than by code. A new list is built on each read,
                // with no built-in fallback.
                return base.All.OrderBy(cv => cv.DN).ToList();
            }
        }

        public override string Oid
        {
            get { return oid; }
        }
    }

    public class DoseringEnhet : CodingSystemCodedValueBase, IDoseringEnhet
    {

        public DoseringEnhet(OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public const string oid = "2.16.578.1.12.4.1.1.7480";
      

        public override IList<CodedValue> All
        {
            get
            {
                // With no base data, the hard-coded entries are returned in this fixed order, with
                // NotSpecified first. Each one is a fresh instance.
                if (base.All == null || base.All.Count == 0)
                {
                    return
                        new List<CodedValue>
                        {
                            NotSpecified,
                            Ampulle,
                            Drape,
                            Dusj,
                            Kapsel,
                            Klyster,
                            Ml,
                            Pose,
                            Sproyte,
                            Stikkpille,
                            Tablett,
                            Tampong,
                            Kule,
                            Plaster,
                            Enhet,
                            Tyggetablett,
                            Dose,
                            Vagitorie,
                            Vaginaltablett,
                            Vaginalring,
                            Gram,
                            Tyggegummi,
                            Pipette,
                            Pumpetrykk,
                            Spray,
                            Instillasjon,
                            Mg,
                            Bukkalfilm,
                            Oyelamell,
                            Mikrog,
                            Innlegg,
                            Implantat,
                            Kompress,
                            Trad,
                            E,
                            Penn,
                            Hgl,
                            Kiu,
                            Sublingvalfilm,
                            Bukkaltablett,
                            Pute
                        };
                } 
                else
                {
                    // V is compared as a string, so codes "1", "3", "11" sort as "1", "11", "3".
                    return base.All.OrderBy(cv => cv.V).ToList();
                }

            }
        }
        /// <summary>
        /// Looks up by code first. If that result has no DN, it searches All for an exact,
        /// case-sensitive DN match, which gives null when none matches. When All is the built-in
        /// list, dn "tablett" finds the entry with V "13".
        /// </summary>
        public CodedValue FromValues(string value, string dn)
        {
            CodedValue cv = base.FromValue(value);
            if (cv.DN == null)
            {
                cv = All.FirstOrDefault(a => a.DN == dn);
            }
            return cv;
        }
        public override string Oid
        {
            get { return oid; }
        }


        /// <summary>
        /// Every named property creates a new CodedValue on each read, so two reads are never the
        /// same reference; compare them by V.
        /// </summary>
        public CodedValue NotSpecified
        {
            get { return new CodedValue() { V = "0", S = Oid, DN = "(Ingen)" }; }
        }


        public CodedValue Ampulle {
            get { return new CodedValue(){V="1", S=Oid, DN="ampulle"}; }
        }

        public CodedValue Drape {
            get { return new CodedValue(){V="3", S=Oid, DN="dråpe"}; }
        }

        public CodedValue Dusj {
            get { return new CodedValue(){V="4", S=Oid, DN="dusj"}; }
        }

        public CodedValue Kapsel {
            get { return new CodedValue(){V="6", S=Oid, DN="kapsel"}; }
        }

        public CodedValue Klyster {
            get { return new CodedValue(){V="7", S=Oid, DN="klyster"}; }
        }

        public CodedValue Ml {
            get { return new CodedValue(){V="8", S=Oid, DN="ml"}; }
        }

        public CodedValue Pose {
            get { return new CodedValue(){V="9", S=Oid, DN="pose"}; }
        }

        public CodedValue Sproyte {
            get { return new CodedValue(){V="11", S=Oid, DN="sprøyte"}; }
        }

        public CodedValue Stikkpille {
            get { return new CodedValue(){V="12", S=Oid, DN="stikkpille"}; }
        }

        public CodedValue Tablett {
            get { return new CodedValue(){V="13", S=Oid, DN="tablett"}; }
        }

        public CodedValue Tampong {
            get { return new CodedValue(){V="14", S=Oid, DN="tampong"}; }
        }

        public CodedValue Kule {
            get { return new CodedValue(){V="15", S=Oid, DN="kule"}; }
        }

        public CodedValue Plaster {
            get { return new CodedValue(){V="16", S=Oid, DN="plaster"}; }
        }

        public CodedValue Enhet {
            get { return new CodedValue(){V="17", S=Oid, DN="enhet (IE)"}; }
        }

        public CodedValue Tyggetablett {
            get { return new CodedValue(){V="18", S=Oid, DN="tyggetablett"}; }
        }

        public CodedValue Dose {
            get { return new CodedValue(){V="19", S=Oid, DN="dose"}; }
        }

        public CodedValue Vagitorie {
            get { return new CodedValue(){V="20", S=Oid, DN="vagitorie"}; }
        }

        public CodedValue Vaginaltablett {
            get { return new CodedValue(){V="21", S=Oid, DN="vaginaltablett"}; }
        }

        public CodedValue Vaginalring {
            get { return new CodedValue(){V="60", S=Oid, DN="vaginalring"}; }
        }

        public CodedValue Gram {
            get { return new CodedValue(){V="64", S=Oid, DN="gram"}; }
        }

        public CodedValue Tyggegummi {
            get { return new CodedValue(){V="65", S=Oid, DN="tyggegummi"}; }
        }

        public CodedValue Pipette {
            get { return new CodedValue(){V="66", S=Oid, DN="pipette"}; }
        }

        public CodedValue Pumpetrykk {
            get { return new CodedValue(){V="67", S=Oid, DN="pumpetrykk"}; }
        }

        public CodedValue Spray {
            get { return new CodedValue(){V="68", S=Oid, DN="spray"}; }
        }

        public CodedValue Instillasjon {
            get { return new CodedValue(){V="69", S=Oid, DN="instillasjon"}; }
        }

        public CodedValue Mg {
            get { return new CodedValue(){V="70", S=Oid, DN="mg"}; }
        }

        public CodedValue Bukkalfilm {
            get { return new CodedValue(){V="71", S=Oid, DN="bukkalfilm"}; }
        }

        public CodedValue Oyelamell {
            get { return new CodedValue(){V="72", S=Oid, DN="øyelamell"}; }
        }

        public CodedValue Mikrog {
            get { return new CodedValue(){V="74", S=Oid, DN="mikrog"}; }
        }

        public CodedValue Innlegg {
            get { return new CodedValue(){V="75", S=Oid, DN="innlegg"}; }
        }

        public CodedValue Implantat {
            get { return new CodedValue(){V="76", S=Oid, DN="implantat"}; }
        }

        public CodedValue Kompress {
            get { return new CodedValue(){V="77", S=Oid, DN="kompress"}; }
        }

        public CodedValue Trad {
            get { return new CodedValue(){V="78", S=Oid, DN="tråd"}; }
        }

        public CodedValue E {
            get { return new CodedValue(){V="79", S=Oid, DN="E"}; }
        }

        public CodedValue Penn {
            get { return new CodedValue(){V="80", S=Oid, DN="penn"}; }
        }

        public CodedValue Hgl {
            get { return new CodedValue(){V="81", S=Oid, DN="hgl"}; }
        }

        public CodedValue Kiu {
            get { return new CodedValue(){V="82", S=Oid, DN="KIU"}; }
        }

        public CodedValue Sublingvalfilm {
            get { return new CodedValue(){V="83", S=Oid, DN="sublingvalfilm"}; }
        }

        public CodedValue Bukkaltablett {
            get { return new CodedValue(){V="84", S=Oid, DN="bukkaltablett"}; }
        }

        public CodedValue Pute {
            get { return new CodedValue(){V="85", S=Oid, DN="pute"}; }
        }
    }

    public class Form : CodingSystemCodedValueBase, IForm
    {
        public Form(OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public const string oid = "2.16.578.1.12.4.1.1.7448";

        public override IList<CodedValue> All
        {
            get 
            {
                if (base.All != null && base.All.Count > 0)
                {
                    // The base list is sorted by V whenever it has entries. Otherwise All has only
                    // the three entries defined below.
                    return base.All.OrderBy(cv => cv.V).ToList();
                }
                else
                {
                    return new List<CodedValue> { Brusegranulat, Mikstur, NotSpecified };
                }
            }
        }

        public override CodedValue FromValue(string value)
        {
            // Null or empty input returns NotSpecified without consulting the base: FromValue("")
            // gives V "173", DN "(ikke angitt)". Whitespace-only input still goes to the base.
            CodedValue cv = NotSpecified;
            if (!string.IsNullOrEmpty(value))
            {
                cv = base.FromValue(value);
            }

            return cv;
        }

        public override string Oid
        {
            get { return oid; }
        }


        public CodedValue Brusegranulat 
        {
            get { return new CodedValue { V = "3", S = Oid, DN = "Brusegranulat" }; }
        }

        public CodedValue Mikstur
        {
            get { return new CodedValue { V = "9", S = Oid, DN = "Mikstur" }; }
        }

        public CodedValue NotSpecified
        {
            get { return new CodedValue { V = "173", S = Oid, DN = "(ikke angitt)" }; }
        }
    }

    public class Icd10RefhjemmelCodes : CodingSystemCodedValueBase, IIcd10RefhjemmelCodes
    {
        public Icd10RefhjemmelCodes(OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public const string oid = "2.16.578.1.12.4.1.1.7435";

        /// <summary>
        /// Cached in the same way as in AtcCodes, but no dictionary is kept alongside it.
        /// </summary>
        private List<CodedValue> allList;

        public override IList<CodedValue> All
        {
            get
            {
              // The nested if belongs to the else branch, so the resource is loaded only when the
              // base list is empty and nothing is cached yet.
              if (base.All != null && base.All.Count > 0)
                {
                    allList = base.All.OrderBy(cv => cv.V).ToList();
                }
                else
                  if (allList == null || allList.Count == 0)
                {      
                    var xml = CodingSystemBase.LoadXmlResource("KV7435.xml");
                    // Each element is converted through CV into CodedValue. The list stays in file
                    // order, because only the base path is sorted.
                    allList = xml.Elements().Select(xElement => (CV)xElement).Select(ctv => (CodedValue)ctv).ToList();
                }
                return allList;
            }
        }

        public override string Oid
        {
            get { return oid; }
        }
 }

    public class IcpcRefhjemmelCodes : CodingSystemCodedValueBase, IIcpcRefhjemmelCodes
    {
        public IcpcRefhjemmelCodes(OppfKodeverk kodeverk) : base(kodeverk)
        { 
        }

        public const string oid = "2.16.578.1.12.4.1.1.7434";
        private List<CodedValue> allList;

        public override IList<CodedValue> All
        {
            get
            {
               // The base list is copied unsorted here. Sorting happens once at the return for
               // both paths.
               if (base.All != null && base.All.Count > 0)
                {
                    allList = base.All.ToList();
                }
                else
                    if (allList == null || allList.Count == 0)
                {
                    var xml = CodingSystemBase.LoadXmlResource("KV7434.xml");
                    allList = xml.Elements().Select(xElement => (CV)xElement).Select(ctv => (CodedValue)ctv).ToList();
                }
                // Returns a fresh copy sorted by DN each time, so callers cannot reorder or modify
                // the cached allList through it.
                return allList.OrderBy(cv => cv.DN).ToList();
            }
        }

        public override string Oid
        {
            get { return oid; }
        }
   }
    
    public class StrengthUnit : CodingSystemCodedValueBase, IStrengthUnit
    {
        public StrengthUnit(OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public const string oid = "2.16.578.1.12.4.1.1.9090";

        public override IList<CodedValue> All
        {
            get 
            {
                // Copies the base list and sorts it by V, so the base collection itself is never
                // reordered.
                var list = new List<CodedValue>(base.All)?.OrderBy(r => r.V).ToList();

                if (list.Any())
                {
                    // A single code made only of digits is enough to remap every entry. V takes
                    // the old DN, DN and OT take the old OT, S is left unset, and the list is
                    // re-sorted. For example, {V "5", DN "a", OT "b"} becomes {V "a", DN "b", OT
                    // "b"}.
                    if (list.Any(r => UnstructuredDataValidators.IsOnlyDigits(r.V)))
                    {
                        list = list.Select(ba => new CodedValue { V = ba.DN, DN = ba.OT, OT = ba.OT }).OrderBy(r => r.V).ToList();
                    }
                }

                return list;
            }
        }

        public override string Oid
        {
            get { return oid; }
        }

        /// <summary>
        /// Exposes the base class's FestData under this name.
        /// </summary>
        public OppfKodeverk Kodeverk
        {
            get { return FestData; }
        }

        /// <summary>
        /// A fresh instance on each read, with a textual V. It is not included in All.
        /// </summary>
        public CodedValue NotSpecified 
        {
            get { return new CodedValue { V = "IkkeAngitt", S = Oid, DN = "(ikke angitt)", OT = "ikke angitt" }; }
        }
    }
}
