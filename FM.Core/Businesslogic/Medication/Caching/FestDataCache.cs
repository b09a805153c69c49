/*
 * Serves the active FEST catalogue records from memory. Each record kind is fetched from its
 * repository the first time anything asks for it and is then kept, without reloading, for the life
 * of the object. The lookups by id and by sorted active-ingredient-with-strength key are built
 * lazily from those lists, so the first lookup of a kind also loads its list. A miss gives null or
 * an empty sequence rather than an exception. PopulateAll forces every load up front instead of
 * waiting for first use.
 */
namespace FM.Core.Businesslogic.Medication.Caching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Core.Repositories;

    /// <summary>
    /// Read access to the active FEST catalogue records, each kind loaded once from its record
    /// repository on first use and kept with its lookups by id (PopulateAll loads them all at once).
    /// </summary>
    public class FestDataCache : IFestDataCache
    {
        /// <summary>
        /// The code list of the medically important short doses.
        /// </summary>
        private const string KortdoseKodeverkId = "2.16.578.1.12.4.1.1.7478";

        /// <summary>
        /// Each list is read once through GetAllActiveRecords on its first Value. With the default
        /// thread-safety mode of Lazy, the load runs only once even under concurrent first use, and
        /// an exception thrown by the load is cached and rethrown on every later access.
        /// </summary>
        private readonly Lazy<IList<OppfLegemiddelMerkevare>> legemiddelMerkevare;
        private readonly Lazy<IList<OppfLegemiddelpakning>> legemiddelpakning;
        private readonly Lazy<IList<OppfLegemiddelVirkestoff>> legemiddelVirkestoff;
        private readonly Lazy<IList<OppfVirkestoff>> virkestoff;
        private readonly Lazy<IList<OppfVilkar>> vilkar;
        private readonly Lazy<OppfKodeverk> kortdoseKodeverk;

        /// <summary>
        /// These are derived lookups: each reads the matching list field above on first use and
        /// never calls a repository itself, so it reflects the records as they were when that list
        /// was loaded.
        /// </summary>
        private readonly Lazy<IDictionary<string, LegemiddelMerkevare>> legemiddelMerkevareById;
        private readonly Lazy<ILookup<string, LegemiddelMerkevare>> legemiddelMerkevareBySortertVirkestoffMedStyrkeKey;
        private readonly Lazy<IDictionary<string, Legemiddelpakning>> legemiddelpakningByProductId;
        private readonly Lazy<IDictionary<string, LegemiddelVirkestoff>> legemiddelVirkestoffById;
        private readonly Lazy<IDictionary<string, Virkestoff>> virkestoffById;
        private readonly Lazy<IDictionary<string, VirkestoffMedStyrke>> virkestoffMedStyrkeById;
        private readonly Lazy<IDictionary<string, Vilkar>> vilkarById;

        public FestDataCache(IFestRecordRepository<OppfLegemiddelMerkevare> legemiddelMerkevareRepository, IFestRecordRepository<OppfLegemiddelpakning> legemiddelpakningRepository,
            IFestRecordRepository<OppfLegemiddelVirkestoff> legemiddelVirkestoffRepository, IFestRecordRepository<OppfVirkestoff> virkestoffRepository,
            IFestRecordRepository<OppfVilkar> vilkarRepository, ICodingSystemRepository codingSystemRepository)
        {
            legemiddelMerkevare = new Lazy<IList<OppfLegemiddelMerkevare>>(() => legemiddelMerkevareRepository.GetAllActiveRecords());
            legemiddelpakning = new Lazy<IList<OppfLegemiddelpakning>>(() => legemiddelpakningRepository.GetAllActiveRecords());
            legemiddelVirkestoff = new Lazy<IList<OppfLegemiddelVirkestoff>>(() => legemiddelVirkestoffRepository.GetAllActiveRecords());
            virkestoff = new Lazy<IList<OppfVirkestoff>>(() => virkestoffRepository.GetAllActiveRecords());
            vilkar = new Lazy<IList<OppfVilkar>>(() => vilkarRepository.GetAllActiveRecords());
            kortdoseKodeverk = new Lazy<OppfKodeverk>(() => codingSystemRepository.FetchCodingSystem(KortdoseKodeverkId));

            legemiddelMerkevareById = new Lazy<IDictionary<string, LegemiddelMerkevare>>(() => ById(legemiddelMerkevare.Value.Select(x => x.LegemiddelMerkevare), x => x.Id));
            // A brand whose key comes out null is grouped under the empty string, so asking for ""
            // returns the brands that have no sorted active ingredient with strength.
            legemiddelMerkevareBySortertVirkestoffMedStyrkeKey = new Lazy<ILookup<string, LegemiddelMerkevare>>(() => legemiddelMerkevare.Value
                .Select(x => x.LegemiddelMerkevare)
                .Where(x => x != null)
                .ToLookup(x => SortertVirkestoffMedStyrke.GetLinkValueSortertVirkestoffMedStyrke(x.SortertVirkestoffMedStyrke) ?? string.Empty));
            legemiddelpakningByProductId = new Lazy<IDictionary<string, Legemiddelpakning>>(() => ById(legemiddelpakning.Value.Select(x => x.Legemiddelpakning), x => x.Varenr));
            legemiddelVirkestoffById = new Lazy<IDictionary<string, LegemiddelVirkestoff>>(() => ById(legemiddelVirkestoff.Value.Select(x => x.LegemiddelVirkestoff), x => x.Id));
            virkestoffById = new Lazy<IDictionary<string, Virkestoff>>(() => ById(virkestoff.Value.Select(x => x.Virkestoff), x => x.Id));
            // The same virkestoff records feed both this dictionary and virkestoffById. ById drops
            // null elements, so each dictionary keeps only the records in which its own element is
            // present.
            virkestoffMedStyrkeById = new Lazy<IDictionary<string, VirkestoffMedStyrke>>(() => ById(virkestoff.Value.Select(x => x.VirkestoffMedStyrke), x => x.Id));
            vilkarById = new Lazy<IDictionary<string, Vilkar>>(() => ById(vilkar.Value.Select(x => x.Vilkar), x => x.Id));
        }

        /// <summary>
        /// The first record of an id wins; records without the element or the id are left out.
        /// </summary>
        private static IDictionary<string, T> ById<T>(IEnumerable<T> items, Func<T, string> id) where T : class
        {
            // For example, elements with ids "A", "B" and "A" give two entries: the first "A" is
            // kept and the second is skipped, so the order the repository returns decides which
            // record a duplicate id resolves to.
            var result = new Dictionary<string, T>();
            foreach (var item in items.Where(x => x != null && !string.IsNullOrEmpty(id(x))))
            {
                if (!result.ContainsKey(id(item)))
                {
                    result.Add(id(item), item);
                }
            }
            return result;
        }

        private static T Find<T>(Lazy<IDictionary<string, T>> lookup, string id) where T : class
        {
            // The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
            // on a null key. The check turns that case into a plain miss.
            T found;
            // An unknown id gives null rather than an exception.
            return id != null && lookup.Value.TryGetValue(id, out found) ? found : null;
        }

        /// <summary>
        /// The cached list itself is handed out, so every call yields the same records that were
        /// loaded on first use.
        /// </summary>
        public IEnumerable<OppfLegemiddelMerkevare> GetAllLegemiddelMerkevare() => legemiddelMerkevare.Value;

        public IEnumerable<OppfLegemiddelpakning> GetAllLegemiddelpakning() => legemiddelpakning.Value;

        public IEnumerable<OppfLegemiddelVirkestoff> GetAllLegemiddelVirkestoff() => legemiddelVirkestoff.Value;

        public IEnumerable<OppfVirkestoff> GetAllVirkestoff() => virkestoff.Value;

        public LegemiddelMerkevare GetLegemiddelMerkevareById(string id) => Find(legemiddelMerkevareById, id);

        /// <summary>
        /// An unknown key gives an empty list, never null.
        /// </summary>
        public IEnumerable<LegemiddelMerkevare> GetLegemiddelMerkevareBySortertVirkestoffMedStyrkeKey(string svsmsKey) =>
            svsmsKey == null ? Enumerable.Empty<LegemiddelMerkevare>() : legemiddelMerkevareBySortertVirkestoffMedStyrkeKey.Value[svsmsKey].ToList();

        /// <summary>
        /// Packages are keyed by Varenr, not by their Id, so the argument must be a product number.
        /// </summary>
        public Legemiddelpakning GetLegemiddelpakningByProductId(string productId) => Find(legemiddelpakningByProductId, productId);

        public LegemiddelVirkestoff GetLegemiddelVirkestoffById(string id) => Find(legemiddelVirkestoffById, id);

        public Virkestoff GetVirkestoffById(string id) => Find(virkestoffById, id);

        public VirkestoffMedStyrke GetVirkestoffMedStyrkeById(string id) => Find(virkestoffMedStyrkeById, id);

        public Vilkar GetVilkarById(string id) => Find(vilkarById, id);

        /// <summary>
        /// The short-dose code list is fetched by its code-list id on the first call and is not
        /// part of any id lookup.
        /// </summary>
        public OppfKodeverk GetKortdoseKodeverk() => kortdoseKodeverk.Value;

        /// <summary>
        /// Loads every kind now instead of on first use.
        /// </summary>
        public void PopulateAll()
        {
            // Touching the dictionaries and the lookup pulls in all five record lists behind them.
            // Together with the code list in the last line, this loads every kind; the order of
            // these lines does not matter.
            _ = legemiddelMerkevareById.Value;
            _ = legemiddelMerkevareBySortertVirkestoffMedStyrkeKey.Value;
            _ = legemiddelpakningByProductId.Value;
            _ = legemiddelVirkestoffById.Value;
            _ = virkestoffById.Value;
            _ = virkestoffMedStyrkeById.Value;
            _ = vilkarById.Value;
            _ = kortdoseKodeverk.Value;
        }
    }
}
