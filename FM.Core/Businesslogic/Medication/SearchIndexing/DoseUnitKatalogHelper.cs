/*
 * Looks up dose units in the DoseringEnhet coding system, caching its elements on first use. It
 * turns a code into a CodedValue whose display name and original text come from the term whose
 * language value is "NO", or else the first term. Those two strings can then be put into a
 * description's "<dose>" and "<doser>" placeholders.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Core.Businesslogic.Medication.SearchIndexing
{
    public class DoseUnitKatalogHelper : IDoseUnitKatalogHelper
    {
        private OppfKodeverk kodeverk7480;
        /// <summary>
        /// Null until LoadCatalog fills it, after which the cached list is reused, so later changes
        /// in codingSystems are not seen.
        /// </summary>
        private List<Element> kodeverk7480Elements;
        private readonly ICodingSystems codingSystems;

        private const string NorskBokmal = "NO";

        public DoseUnitKatalogHelper(ICodingSystems codingSystems)
        {
            this.codingSystems = codingSystems;
        }

        private void LoadCatalog()
        {
            if (kodeverk7480Elements == null)
            {
                kodeverk7480Elements = codingSystems.DoseringEnhet.AllElements.ToList<Element>();
            }
        }

        public CodedValue GetDoseUnitByKode(string kode)
        {
            this.LoadCatalog();
            Element element = kodeverk7480Elements.FirstOrDefault(x => x.Kode == kode);
            var terms = GetTerms(element);
            // GetTerms never returns null, so only an unknown code gives null; an element without
            // terms gives empty DN and OT.
            if ((element == null) || (terms == null))
            {
                return null;
            }
            return new CodedValue
            {
                V = element.Kode,
                DN = terms.Item1,
                OT = terms.Item2,
                S = codingSystems.DoseringEnhet.Oid
            };
        }

        public string ReplaceDescriptionPlaceholders(string dssn, CodedValue unit)
        {
            this.LoadCatalog();
            // A null unit or a null or empty text returns dssn unchanged.
            if ((unit != null) && !string.IsNullOrEmpty(dssn))
            {
                dssn = dssn.Replace("<dose>", unit.DN);
                dssn = dssn.Replace("<doser>", unit.OT);
            }
            return dssn;
        }

        private Tuple<string, string> GetTerms(Element element)
        {
            Tuple<string, string> tuple = new Tuple<string, string>(string.Empty, string.Empty);
            if ((element != null && element.Term != null && element.Term.Any()))
            {
                Term term = element.Term.FirstOrDefault(x => x != null && x.Sprak != null && x.Sprak.V != null && x.Sprak.V.Equals(NorskBokmal));
                // Falls back to the first term when no term is marked "NO".
                term = term != null ? term : element.Term[0];
                tuple = new Tuple<string, string>(term.Term1, term.BeskrivelseTerm);
            }
            return tuple;
        }
    }
}
