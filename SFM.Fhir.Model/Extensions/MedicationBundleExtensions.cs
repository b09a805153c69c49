/*
 * Extension methods that read parts of a medication Bundle: the PLL info Basic resource, which
 * decides whether an M251 is sent, and the MedicationStatement and AllergyIntolerance entries,
 * selected by resource type name.
 */
using System.Collections.Generic;
using System.Linq;
using Hl7.Fhir.Model;
using SFM.Fhir.Model.Extensions.PllInfo;

namespace SFM.Fhir.Model.Extensions
{
    public static class MedicationBundleExtensions
    {
        public static bool? ShouldSendM251(this Bundle bundle)
        {
            var pllInfoObject = GetPllInfo(bundle);

            if (pllInfoObject != null)
            {
                var pllInfo = new PllInfoWrapper(pllInfoObject);

                return pllInfo.CreatePll;
            }

            // Without a PLL info resource the answer is false, not null.
            return false;
        }

        public static Basic GetPllInfo(this Bundle bundle)
        {
            var compositionEntry = bundle.Entry.FirstOrDefault(e => e.Resource.TypeName == "Composition");
            var composition = compositionEntry?.Resource as Composition;
            // The reference of the first entry in the Composition's PLL section is matched against
            // the FullUrl of each entry. For example, a reference "urn:uuid:a" selects the entry
            // whose FullUrl is "urn:uuid:a". A missing link anywhere in this chain yields null.
            var pllRef = composition?.PllSection()?.Entry.FirstOrDefault()?.Reference;

            return bundle.Entry.FirstOrDefault(e => e.FullUrl == pllRef)?.Resource as Basic;
        }

        public static IEnumerable<Hl7.Fhir.Model.MedicationStatement> GetLibList(this Bundle bundle)
        {
            // The query is deferred, so it reflects the bundle's entries at the time it is
            // enumerated.
            return bundle.Entry
                .Where(e => e.Resource.TypeName == "MedicationStatement")
                .Select(x => x.Resource as Hl7.Fhir.Model.MedicationStatement);
        }

        public static IEnumerable<AllergyIntolerance> GetAllergyList(this Bundle bundle)
        {
            return bundle.Entry
                .Where(e => e.Resource.TypeName == "AllergyIntolerance")
                .Select(x => x.Resource as AllergyIntolerance);
        }
    }
}
