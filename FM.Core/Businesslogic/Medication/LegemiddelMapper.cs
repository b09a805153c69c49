/*
 * Each public map either queries one catalogue repository by a named link and a value, or chains
 * two such maps through the brands. Package to active-ingredient medication goes package, then its
 * brands, then their active-ingredient medications; the reverse goes through the brands to their
 * packages. Every repository result passes through Select, which applies the active-status rule
 * and merges repeats, and the chained maps also merge repeats by Id across brands. Key turns a
 * substance list into the one text that the substance links are compared or queried by.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// Finds the catalogue (FEST) entries related to a medication through the catalogue's own links, as the medication
    /// services look them up: a package names its brand(s) (Pakningsinfo.RefLegemiddelMerkevare), a brand's packages
    /// link back to it (RefLegemiddelMerkevare), and a brand and an active-ingredient medication share their sorted
    /// substances with strength (SortertVirkestoffMedStyrke). Only active entries unless includeInactiveItems; each
    /// entry once.
    /// </summary>
    public class LegemiddelMapper : ILegemiddelMapper
    {
        /// <summary>
        /// Each repository is queried by a link name from the matching ...Links class and a link
        /// value.
        /// </summary>
        private readonly IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepository;
        private readonly IFestRecordRepository<OppfLegemiddelpakning> pakningRepository;
        private readonly IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepository;

        public LegemiddelMapper(IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepository,
            IFestRecordRepository<OppfLegemiddelpakning> pakningRepository,
            IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepository)
        {
            this.merkevareRepository = merkevareRepository;
            this.pakningRepository = pakningRepository;
            this.virkestoffRepository = virkestoffRepository;
        }

        public IEnumerable<OppfLegemiddelMerkevare> MapLegemiddelpakningToLegemiddelMerkevare(Legemiddelpakning legemiddelpakning, bool includeInactiveItems = false)
        {
            // Blank brand references are dropped and repeats merged before any query, e.g.
            // references "A", "", "A", "B" make two lookups, for A and B; a null package or null
            // package info gives an empty list.
            var brandIds = legemiddelpakning?.Pakningsinfo?.Select(info => info.RefLegemiddelMerkevare).Where(id => !string.IsNullOrWhiteSpace(id)).Distinct()
                           ?? Enumerable.Empty<string>();
            return Select(brandIds.SelectMany(id => this.merkevareRepository.Get(OppfLegemiddelMerkevareLinks.Id, id)), includeInactiveItems);
        }

        public IEnumerable<OppfLegemiddelpakning> MapLegemiddelMerkevareToLegemiddelpakning(LegemiddelMerkevare legemiddelMerkevare, bool includeInactiveItems = false)
        {
            return legemiddelMerkevare == null
                ? Enumerable.Empty<OppfLegemiddelpakning>()
                : Select(this.pakningRepository.Get(OppfLegemiddelpakningLinks.RefLegemiddelMerkevare, legemiddelMerkevare.Id), includeInactiveItems);
        }

        public IEnumerable<OppfLegemiddelVirkestoff> MapLegemiddelMerkevareToLegemiddelVirkestoff(LegemiddelMerkevare legemiddelMerkevare, bool includeInactiveItems = false)
        {
            var key = Key(legemiddelMerkevare?.SortertVirkestoffMedStyrke);
            // Key is null for no substances, so a brand without any gives an empty list without a
            // query.
            if (string.IsNullOrEmpty(key))
            {
                return Enumerable.Empty<OppfLegemiddelVirkestoff>();
            }

            // Each substance with strength is linked on its own: the entries of the first are those with the same
            // whole set.
            var first = legemiddelMerkevare.SortertVirkestoffMedStyrke.Select(s => s.RefVirkestoffMedStyrke).First(id => !string.IsNullOrWhiteSpace(id));
            // Example: a brand with substances X and Y queries the entries linked to X, which may
            // hold X alone or X with Z; only those whose own full key equals the brand's X-and-Y
            // key are kept.
            return Select(this.virkestoffRepository.Get(OppfLegemiddelVirkestoffLinks.SortertVirkestoffMedStyrke, first)
                .Where(v => Key(v.LegemiddelVirkestoff?.SortertVirkestoffMedStyrke) == key), includeInactiveItems);
        }

        public IEnumerable<OppfLegemiddelMerkevare> MapLegemiddelVirkestoffToLegemiddelMerkevare(LegemiddelVirkestoff legemiddelVirkestoff, bool includeInactiveItems = false)
        {
            var key = Key(legemiddelVirkestoff?.SortertVirkestoffMedStyrke);
            // The brand repository is queried with the whole key under its list link, so no filter
            // by key follows here, unlike the brand-to-ingredient map.
            return string.IsNullOrEmpty(key)
                ? Enumerable.Empty<OppfLegemiddelMerkevare>()
                : Select(this.merkevareRepository.Get(OppfLegemiddelMerkevareLinks.SortertVirkestoffMedStyrkeList, key), includeInactiveItems);
        }

        public IEnumerable<OppfLegemiddelVirkestoff> MapLegemiddelpakningToLegemiddelVirkestoff(Legemiddelpakning legemiddelpakning, bool includeInactiveItems = false)
        {
            // Brands come back already filtered, and each brand's ingredient medications are
            // filtered again; the grouping keeps the first entry per Id, so an ingredient
            // medication shared by two brands of the package appears once, and of several records
            // with one Id only the first met is kept.
            return this.MapLegemiddelpakningToLegemiddelMerkevare(legemiddelpakning, includeInactiveItems)
                .SelectMany(brand => this.MapLegemiddelMerkevareToLegemiddelVirkestoff(brand.LegemiddelMerkevare, includeInactiveItems))
                .GroupBy(v => v.Id).Select(g => g.First()).ToList();
        }

        public IEnumerable<OppfLegemiddelpakning> MapLegemiddelVirkestoffToLegemiddelPakning(LegemiddelVirkestoff legemiddelVirkestoff, bool includeInactiveItems = false)
        {
            // The same chain the other way: the brands sharing the ingredient medication's key,
            // then each brand's packages, one per Id.
            return this.MapLegemiddelVirkestoffToLegemiddelMerkevare(legemiddelVirkestoff, includeInactiveItems)
                .SelectMany(brand => this.MapLegemiddelMerkevareToLegemiddelpakning(brand.LegemiddelMerkevare, includeInactiveItems))
                .GroupBy(p => p.Id).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// The catalogue entries of the brand itself.
        /// </summary>
        public IEnumerable<OppfLegemiddelMerkevare> MapLegemiddelMerkevareToLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare, bool includeInactiveItems = false)
        {
            // Queried by the Id link, so every record of the brand that passes Select is returned,
            // not just one.
            return legemiddelMerkevare == null
                ? Enumerable.Empty<OppfLegemiddelMerkevare>()
                : Select(this.merkevareRepository.Get(OppfLegemiddelMerkevareLinks.Id, legemiddelMerkevare.Id), includeInactiveItems);
        }

        private static string Key(IList<SortertVirkestoffMedStyrke> substances)
        {
            // Null for a null or empty list, so callers test for no substances with
            // string.IsNullOrEmpty; otherwise the list's link value from
            // SortertVirkestoffMedStyrke.
            return substances == null || !substances.Any() ? null : SortertVirkestoffMedStyrke.GetLinkValueSortertVirkestoffMedStyrke(substances);
        }

        private static List<T> Select<T>(IEnumerable<T> entries, bool includeInactiveItems) where T : typeEnkeltoppforingFest
        {
            // Null entries are dropped; unless includeInactiveItems, an entry counts only when its
            // status code equals the active-entry code, so one without Status is left out. Records
            // with the same Id and Tidspunkt merge to the first, and ToList runs the repository
            // queries here, once.
            return entries
                .Where(entry => entry != null && (includeInactiveItems || entry.Status?.V == CodingSystems.Oppforingsstatus.AKTIV_OPPFORING))
                .GroupBy(entry => new { entry.Id, entry.Tidspunkt }).Select(g => g.First())
                .ToList();
        }
    }
}
