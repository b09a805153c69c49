/*
 * Turns service-side cave records into EPJ API cave objects, then fills in medication details from
 * the medication service. Convert keeps only active records that head their chain and maps each
 * one through InternalCave and BuildAtcCave. It then runs two enrichment passes, one for brand
 * products and one for active substances, and each pass makes one batched service call. Both
 * passes change the already-built objects in place, so they must run after the mapping. A record
 * with a brand id gets a LegemiddelMerkevare and no ATC block; a record without one but with an
 * ATC code gets an ATC block instead.
 */
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.M30.V2013_10_08;
using ActiveSubstance = FM.Common.DataModel.Stds.CV;
using Atc = FM.Common.DataModel.Stds.CV;
using Brand = FM.Common.DataModel.Stds.CV;
using Reaction = FM.Common.DataModel.Stds.CV;
using Seriousness = FM.Common.DataModel.Stds.CS;
using Source = FM.Common.DataModel.Stds.CV;
using Virkestoff = FM.Common.DataModel.EpjApi.Virkestoff;
using LegemiddelMerkevare = FM.Common.DataModel.EpjApi.LegemiddelMerkevare;

using Caveliste111CaveSannsynlighet = FM.Common.DataModel.Stds.CV;

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using WcfCaveInfo = FM.Common.DataModel.CaveInfo;
using CaveApi = FM.Common.DataModel.EpjApi.CAVE;
using XElement = System.Xml.Linq.XElement;

namespace FM.Common.ClientServerApi.Epj
{
    public class CaveInfoToCaveConverter : ICaveInfoToCaveConverter
    {
        public IList<CaveApi> Convert(IEnumerable<WcfCaveInfo> caveInfos, IWcfMedicationService service)
        {
            // Inactive records and records not heading their chain are dropped here, so the result
            // can be shorter than the input. An empty input gives an empty list, and both passes
            // then skip their service calls.
            List<CaveApi> caves = caveInfos
                .Where(cave => cave.IsActive && cave.IsHeadOfCaveChain).Select(InternalCave).ToList();

            // The returned list holds the same objects these passes change.
            PopulateLegemiddels(caves, service);
            PopulateVirkestoffs(caves, service);

            return caves;
        }

        private CaveApi InternalCave(WcfCaveInfo cave)
        {
            // The brand name starts as Name, then BrandName, then an empty string, and the brand
            // ATC starts as the default ATC when BrandNameAtc is null. PopulateLegemiddel
            // overwrites both when the service returns a matching product. Because Convert passes
            // only active records, Innaktiv is false in its output.
            var caveApi = new CaveApi
            {
                CAVEId = cave.CaveGroupId.ToString(),
                HjelpestoffReaksjon = cave.InactiveSubstanceReaction,
                GrunnlagForCAVE = cave.Description,
                RegisteringsDato = cave.RegistrationDate,
                Signatur = cave.Signature,
                Innaktiv = !cave.IsActive,
                LegemiddelMerkevare = cave.BrandNameId == null
                    ? null 
                    : new LegemiddelMerkevare
                        {
                            LegemiddelId = cave.BrandNameId,
                            LegemiddelNavn = cave.Name ?? cave.BrandName ?? "",
                            ATCKode = (Brand)(cave.BrandNameAtc ?? (FM.Common.DataModel.CodedValue)CaveDefaultValues.DefaultATC)
                        },
                Virkestoff = cave.ActiveSubstanceId == null ? null : new Virkestoff { VirkestoffId = cave.ActiveSubstanceId },
                ATC = BuildAtcCave(cave),
                Reaksjon = (Reaction)cave.Reaksjon,
                Kilde = (Source) cave.Kilde,
                Alvorlighetsgrad = (Seriousness) cave.Seriousness,
                Sannsynlighet = (Caveliste111CaveSannsynlighet)CaveLikelihood.ToCaveSannsynlighet(cave.Likelihood?.V),
                Avkreftet = cave.Disproved,
                Oppdaget = VALMEBEX.Common.DataModel.CaveFirstDiscoveredCodeConverter.
                    FromCodeAndValueToEpjApiOppdaget(
                        cave.FirstDiscoveredCode, 
                        cave.FirstDiscoveredAge, 
                        cave.FirstDiscoveredDate)
            };
            return caveApi;
        }

        /// <summary>
        /// Builds an ATC block only for records with no brand id and a non-null ATC code, and
        /// returns null otherwise. A blank display name (DN) is replaced by the record's Name, or
        /// by "Ukjent" when Name is blank too; for example, an empty DN and the Name "X" give DN
        /// "X".
        /// </summary>
        private ATC BuildAtcCave(WcfCaveInfo caveInfo)
        {
            ATC atc = null;
            if (caveInfo.BrandNameId == null && caveInfo.ATC != null)
            {
                atc = new ATC { ATCKode = (Atc)caveInfo.ATC };
                if (string.IsNullOrWhiteSpace(atc.ATCKode.DN))
                {
                    atc.ATCKode.DN = string.IsNullOrWhiteSpace(caveInfo.Name) 
                        ? "Ukjent" 
                        : caveInfo.Name;
                }
            }

            return atc;
        }

        /// <summary>
        /// Collects every brand reference and fetches the matching products, with their active
        /// substances, in one call keyed by brand id. It then joins them on LegemiddelId and
        /// overwrites the name, ATC code and substance list. Brand references with no match keep
        /// the values InternalCave gave them.
        /// </summary>
        private static void PopulateLegemiddels(IEnumerable<CaveApi> caves, IWcfMedicationService service)
        {
            List<LegemiddelMerkevare> caveLegemiddels = caves
                .Where(cave => cave.LegemiddelMerkevare != null)
                .Select(cave => cave.LegemiddelMerkevare)
                .ToList();

            if (caveLegemiddels.Count > 0)
            {
                var caveLegemiddelIds = caveLegemiddels.Select(x => x.LegemiddelId).ToList();
                // The result maps each product element to its substance elements, and the join
                // below reads that dictionary back through festLm.Untyped.
                var festMerkevares = service.GetOppfLegemiddelMerkevareAndOppfVirkestoffsByMerkevareIds(caveLegemiddelIds);

                // Join is lazy, so All is what makes it run. PopulateLegemiddel always returns
                // true, so every matched pair is visited, and a brand id that appears in several
                // caves updates each of them.
                caveLegemiddels
                    .Join(
                        festMerkevares.Keys.Select(x => (OppfLegemiddelMerkevare) x), // cast fra Xml til konkret type
                        caveLm => caveLm.LegemiddelId,
                        festLm => festLm.LegemiddelMerkevare.Id,
                        (caveLm, festLm) => PopulateLegemiddel(caveLm, festLm.LegemiddelMerkevare, festMerkevares[festLm.Untyped]))
                    .All(x => x);
            }
        }

        /// <summary>
        /// Fetches the substances for every top-level Virkestoff in one call and copies each
        /// matching name onto the cave's Virkestoff by id. Ids with no match keep a null name.
        /// </summary>
        private static void PopulateVirkestoffs(IEnumerable<CaveApi> caves, IWcfMedicationService service)
        {
            List<Virkestoff> caveVirkestoffs = caves
                .Where(cave => cave.Virkestoff != null)
                .Select(cave => cave.Virkestoff)
                .ToList();

            if (caveVirkestoffs.Count > 0)
            {
                IList<XElement> festVirkestoffs = service.GetOppfVirkestoffsByVirkestoffIds(caveVirkestoffs.Select(x => x.VirkestoffId).ToList());

                // All forces the lazy Join to run; the selector's value is the name just assigned.
                caveVirkestoffs
                    .Join(
                        festVirkestoffs.Select(x => (OppfVirkestoff) x), // cast fra Xml til konkret type
                        caveVs => caveVs.VirkestoffId,
                        festVs => festVs.Virkestoff.Id,
                        (caveVs, festVs) => caveVs.VirkestoffNavn = festVs.Virkestoff.Navn)
                    .All(x => x != null);
            }
        }

        /// <summary>
        /// Replaces the cave brand's name with the product's NavnFormStyrke and its ATC with the
        /// product's Atc, or the default ATC when that is null. It also replaces the substance list
        /// with one entry per given substance element. It returns true so that the caller's All
        /// keeps enumerating.
        /// </summary>
        private static bool PopulateLegemiddel(
            LegemiddelMerkevare caveMerkevare,
            FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare festMerkevare,
            IEnumerable<XElement> oppfVirkestoffs)
        {
            caveMerkevare.LegemiddelNavn = festMerkevare.NavnFormStyrke;
            caveMerkevare.ATCKode = festMerkevare.Atc ?? (Atc)CaveDefaultValues.DefaultATC;

            var virkestoffs = oppfVirkestoffs
                .Select(x => (OppfVirkestoff) x) // cast fra Xml til konkret type
                .Select(oppfVirkestoff => new Virkestoff
                {
                    VirkestoffId = oppfVirkestoff.Virkestoff.Id,
                    VirkestoffNavn = oppfVirkestoff.Virkestoff.Navn
                });
            caveMerkevare.Virkestoff = virkestoffs.ToList();

            return true;
        }
    }
}
