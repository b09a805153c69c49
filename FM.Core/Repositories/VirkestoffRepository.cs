/*
 * Resolves active-ingredient records (OppfVirkestoff), and the ingredient-with-strength entries
 * linked to them, from the different ways a medicine can be referenced: by id, brand product,
 * package, generic product, mixture, preparation item or free-text medication. Each lookup goes
 * through the link repository's Get by a field name, either "Id" or "VirkestoffMedStyrke", and the
 * base-class GetActiveOrNewestInactive turns the matches into one record or null. Entry points
 * that take a partly filled model reload it through the medicine repository when the lists they
 * need are empty, then fan out to the narrower lookups. The only mutable state is a group-id cache
 * that is filled on first use and kept for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class VirkestoffRepository : FestEntityRepositoryBase, IVirkestoffRepository
    {
        /// <summary>
        /// Link records queried by field name; "Id" finds a record by ingredient id, and
        /// "VirkestoffMedStyrke" finds one by ingredient-with-strength id.
        /// </summary>
        private readonly IFestRecordRepository<OppfVirkestoff> oppfVirkestoffLinkRepository;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Every ActiveIngredientEntities row, loaded on the first GetVirkestoffGroupdId call and
        /// never reloaded, so rows added later are not seen by this instance.
        /// </summary>
        private List<ActiveIngredientEntity> activeIngredientEntities;

        public VirkestoffRepository(IFestRecordRepository<OppfVirkestoff> oppfVirkestoffLinkRepository,
                                    ILegemiddelRepository legemiddelRepository,
                                    IDataContextProvider dataContextProvider)
        {
            this.oppfVirkestoffLinkRepository = oppfVirkestoffLinkRepository;
            this.legemiddelRepository         = legemiddelRepository;
            this.dataContextProvider          = dataContextProvider;
        }

        /// <summary>
        /// Each id goes through GetOppfVirkestoffById via the base-class GetMulti; how it handles
        /// ids that resolve to null is decided there.
        /// </summary>
        public IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByIds(IEnumerable<string> virkestoffIds)
        {
            return GetMulti(virkestoffIds, x => GetOppfVirkestoffById(x));
        }

        public OppfVirkestoff GetOppfVirkestoffById(string virkestoffId)
        {
            return GetActiveOrNewestInactive(oppfVirkestoffLinkRepository.Get("Id", virkestoffId));
        }

        /// <summary>
        /// Two-step resolution: the sorted id finds the strength link, whose RefVirkestoff names
        /// the ingredient, and that ingredient id is then looked up by "Id". If the first step
        /// finds nothing the result is null.
        /// </summary>
        public OppfVirkestoff GetOppfVirkestoffBySortedVirkestoffId(string sortedVirkestoffId)
        {
            OppfVirkestoff opVirkestoff = null;
            var            oppfVirkestoff = GetActiveOrNewestInactive(oppfVirkestoffLinkRepository.Get("VirkestoffMedStyrke", sortedVirkestoffId));
            if (oppfVirkestoff != null)
            {
                var virkestoffId = oppfVirkestoff.VirkestoffMedStyrke.RefVirkestoff;
                opVirkestoff = GetActiveOrNewestInactive(oppfVirkestoffLinkRepository.Get("Id", virkestoffId));
            }
            return opVirkestoff;
        }

        public IEnumerable<OppfVirkestoff> GetOppfVirkestoffsBySortedVirkestoffIds(IEnumerable<string> sortedVirkestoffIds)
        {
            return GetMulti(sortedVirkestoffIds, x => GetOppfVirkestoffBySortedVirkestoffId(x));
        }

        /// <summary>
        /// Results from every brand product in the package are concatenated with no de-duplication,
        /// so an ingredient shared by two brand products appears twice.
        /// </summary>
        public IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelPakning(Legemiddelpakning legemiddelpakning)
        {
            var oppfVirkestoffs = new List<OppfVirkestoff>();
            if (legemiddelpakning != null)
            {
                // A package with no Pakningsinfo carries nothing to walk, so the full package is
                // reloaded by Varenr; if that lookup fails the caller's object is kept and the
                // loop below does nothing.
                if (legemiddelpakning.Pakningsinfo == null || !legemiddelpakning.Pakningsinfo.Any()) // Required for virkestoff validations
                {
                    var oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(legemiddelpakning.Varenr);
                    legemiddelpakning = oppfLegemiddelpakning != null ? oppfLegemiddelpakning.Legemiddelpakning : legemiddelpakning;
                }
            }

            // A null package ends up here as an empty list, giving an empty result instead of an
            // exception.
            IList<Pakningsinfo> pakningsInfo = legemiddelpakning?.Pakningsinfo ?? new List<Pakningsinfo>();

            foreach (Pakningsinfo pakningsinfo in pakningsInfo)
            {
                var oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(pakningsinfo.RefLegemiddelMerkevare);
                oppfVirkestoffs.AddRange(GetOppfVirkestoffsByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare));
            }
            return oppfVirkestoffs;
        }

        /// <summary>
        /// Ingredients come from two sources, appended in this order: the sorted strength entries,
        /// in their list order and not by Sortering, and then the plain Refvirkestoff ids. Nothing
        /// is de-duplicated across the two.
        /// </summary>
        public IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelMerkevare(LegemiddelMerkevare merkevare)
        {
            var oppfVirkestoffs = new List<OppfVirkestoff>();
            if (merkevare != null)
            {
                // The brand product is reloaded by Id only when both ingredient lists are empty;
                // if either has entries, the passed object is trusted as complete.
                if (merkevare.SortertVirkestoffMedStyrke == null || !merkevare.SortertVirkestoffMedStyrke.Any())
                {
                    if (merkevare.Refvirkestoff == null || !merkevare.Refvirkestoff.Any())
                    {
                        var oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(merkevare.Id);
                        merkevare = oppfLegemiddelMerkevare != null ? oppfLegemiddelMerkevare.LegemiddelMerkevare : merkevare;
                    }
                }
            }

            if (merkevare != null && merkevare.SortertVirkestoffMedStyrke != null)
            {
                foreach (SortertVirkestoffMedStyrke virkestoffMedStyrke in merkevare.SortertVirkestoffMedStyrke)
                {
                    // Same two-step resolution as GetOppfVirkestoffBySortedVirkestoffId, written
                    // inline; strengths without a link or without a resolvable ingredient are
                    // skipped.
                    var oppfVirkestoffLink = GetActiveOrNewestInactive(oppfVirkestoffLinkRepository.Get("VirkestoffMedStyrke", virkestoffMedStyrke.RefVirkestoffMedStyrke));
                    if (oppfVirkestoffLink != null)
                    {
                        var oppfVirkestoff = GetOppfVirkestoffById(oppfVirkestoffLink.VirkestoffMedStyrke.RefVirkestoff);
                        if (oppfVirkestoff != null)
                        {
                            oppfVirkestoffs.Add(oppfVirkestoff);
                        }
                    }
                }
            }
            if (merkevare != null && merkevare.Refvirkestoff != null && merkevare.Refvirkestoff.Any())
            {
                oppfVirkestoffs.AddRange(GetOppfVirkestoffsByIds(merkevare.Refvirkestoff));
            }
            return oppfVirkestoffs;
        }
        /// <summary>
        /// Unlike the brand-product lookup, results are de-duplicated by Virkestoff.Id. For
        /// example, two strength entries that both point to the same ingredient id yield one
        /// record, the one found first.
        /// </summary>
        public IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            var oppfVirkestoffs = new List<OppfVirkestoff>();
            if (legemiddelVirkestoff != null)
            {
                // An empty strength list triggers a reload by Id; a failed reload keeps the passed
                // object, which then produces an empty result.
                if (legemiddelVirkestoff.SortertVirkestoffMedStyrke == null || !legemiddelVirkestoff.SortertVirkestoffMedStyrke.Any())
                {
                    var oppfLegemiddelVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(legemiddelVirkestoff.Id);
                    legemiddelVirkestoff = oppfLegemiddelVirkestoff != null ? oppfLegemiddelVirkestoff.LegemiddelVirkestoff : legemiddelVirkestoff;
                }
            }

            if (legemiddelVirkestoff != null && legemiddelVirkestoff.SortertVirkestoffMedStyrke != null && legemiddelVirkestoff.SortertVirkestoffMedStyrke.Any())
            {
                foreach (var virkestoffMedStyrke in legemiddelVirkestoff.SortertVirkestoffMedStyrke)
                {
                    var oppfVirkestoff = GetOppfVirkestoffBySortedVirkestoffId(virkestoffMedStyrke.RefVirkestoffMedStyrke);
                    if (oppfVirkestoff != null && oppfVirkestoffs.All(x => x.Virkestoff.Id != oppfVirkestoff.Virkestoff.Id))
                    {
                        oppfVirkestoffs.Add(oppfVirkestoff);
                    }
                }
            }
            return oppfVirkestoffs;
        }
        /// <summary>
        /// Returns the strength entries themselves, not the ingredients, ordered by Sortering. A
        /// null product or list gives an empty list and no reload is attempted.
        /// </summary>
        public IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelMerkevare(LegemiddelMerkevare merkevare)
        {
            if (merkevare == null || merkevare.SortertVirkestoffMedStyrke == null)
            {
                return new List<VirkestoffMedStyrke>();
            }

            return FetchVirkestoffMedStyrkeByIds(merkevare.SortertVirkestoffMedStyrke);
        }

        /// <summary>
        /// Loads the brand product by id first; a missing record or an empty LegemiddelMerkevare
        /// gives an empty list.
        /// </summary>
        public IEnumerable<VirkestoffMedStyrke> GetVirkestoffMedStyrkeByLegemiddelMerkevare(string id)
        {
            var oppfMerkevare = legemiddelRepository.GetLegemiddelMerkevare(id);
            if (oppfMerkevare == null || oppfMerkevare.LegemiddelMerkevare == null)
            {
                return new List<VirkestoffMedStyrke>();
            }

            return GetSortedVirkestoffByLegemiddelMerkevare(oppfMerkevare.LegemiddelMerkevare);
        }

        /// <summary>
        /// A null list inside a non-null product is handled by FetchVirkestoffMedStyrkeByIds, which
        /// treats it as empty.
        /// </summary>
        public IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            if (legemiddelVirkestoff == null)
            {
                return new List<VirkestoffMedStyrke>();
            }

            return FetchVirkestoffMedStyrkeByIds(legemiddelVirkestoff.SortertVirkestoffMedStyrke);
        }

        public IEnumerable<VirkestoffMedStyrke> GetVirkestoffMedStyrkeByLegemiddelVirkestoff(string id)
        {
            var oppfVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(id);
            if (oppfVirkestoff == null || oppfVirkestoff.LegemiddelVirkestoff == null)
            {
                return new List<VirkestoffMedStyrke>();
            }

            return GetSortedVirkestoffByLegemiddelVirkestoff(oppfVirkestoff.LegemiddelVirkestoff);
        }

        /// <summary>
        /// Orders the entries by Sortering before resolving them, so the output follows that
        /// ordering even when the input does not. For example, entries with Sortering 2 and 1 come
        /// back as the Sortering 1 strength followed by the Sortering 2 strength. OrderBy is
        /// stable, so equal Sortering values keep their input order. Entries with no link record
        /// are dropped.
        /// </summary>
        private IEnumerable<VirkestoffMedStyrke> FetchVirkestoffMedStyrkeByIds(IEnumerable<SortertVirkestoffMedStyrke> unsortedList)
        {
            List<VirkestoffMedStyrke> virkestoffMedStyrkeList = new List<VirkestoffMedStyrke>();
            foreach (var virkestoffMedStyrke in (unsortedList ?? new List<SortertVirkestoffMedStyrke>()).OrderBy(virkestoffMedStyrke => virkestoffMedStyrke.Sortering))
            {
                var legemiddelMerkevareList = GetActiveOrNewestInactive(oppfVirkestoffLinkRepository.Get("VirkestoffMedStyrke",
                                                                                                        virkestoffMedStyrke.RefVirkestoffMedStyrke));
                if (legemiddelMerkevareList != null)
                {
                    virkestoffMedStyrkeList.Add(legemiddelMerkevareList.VirkestoffMedStyrke);
                }
            }
            return virkestoffMedStyrkeList;
        }

        /// <summary>
        /// Concatenates the sorted strengths of each brand product in the package. Sorting applies
        /// within each product, not across the whole package. No reload is done when Pakningsinfo
        /// is empty.
        /// </summary>
        public IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelPakning(Legemiddelpakning legemiddelpakning)
        {
            var virkestoffMedStyrkeList = new List<VirkestoffMedStyrke>();
            var pakningsinfoList = legemiddelpakning?.Pakningsinfo ?? new List<Pakningsinfo>();
            foreach (Pakningsinfo pakningsinfo in pakningsinfoList)
            {
                var oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(pakningsinfo.RefLegemiddelMerkevare);
                virkestoffMedStyrkeList.AddRange(GetSortedVirkestoffByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare));
            }
            return virkestoffMedStyrkeList;
        }

        /// <summary>
        /// Loads the package by item number before delegating. This is the path to use when only
        /// Varenr is known, since the object overload does not reload.
        /// </summary>
        public IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelPakning(string varenummer)
        {
            var oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(varenummer);
            if (oppfLegemiddelpakning?.Legemiddelpakning == null)
            {
                return new List<VirkestoffMedStyrke>();
            }

            return GetSortedVirkestoffByLegemiddelPakning(oppfLegemiddelpakning.Legemiddelpakning);
        }

        /// <summary>
        /// Maps a free-text medication to the ingredient reference stored with it. A missing row,
        /// or a null or whitespace reference, gives null.
        /// </summary>
        public OppfVirkestoff GetOppfVirkestoffByFreeTextMedicationId(Guid freeTextMedicationId)
        {
            OppfVirkestoff oppfVirkestoff = null;

            // A new data context is opened on every call. FirstOrDefault gives null when no
            // medication has this Guid.
            var validationDataRefId = (from med in dataContextProvider.GetNewDataContext().FreeTextMedicationEntities 
                                       where med.Id == freeTextMedicationId
                                       select med.ActiveIngredientRefId).FirstOrDefault();

            if (!string.IsNullOrWhiteSpace(validationDataRefId))
            {
                oppfVirkestoff = GetOppfVirkestoffById(validationDataRefId);
            }

            return oppfVirkestoff;
        }

        /// <summary>
        /// Each mixed-in medicine is resolved by the first field that applies: a brand product with
        /// a non-blank Id, then a package, then a generic product. Components with none of these
        /// are skipped. Ingredients listed directly on the mixture are appended afterwards, and
        /// duplicates are kept.
        /// </summary>
        public IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelBlanding(Legemiddelblanding legemiddelblanding)
        {
            List<OppfVirkestoff> oppfVirkestoffs = new List<OppfVirkestoff>();
            foreach (var bestanddelLegemiddel in legemiddelblanding.BestanddelLegemiddel)
            {
                if (bestanddelLegemiddel.LegemiddelMerkevare != null && !string.IsNullOrWhiteSpace(bestanddelLegemiddel.LegemiddelMerkevare.Id))
                {
                    oppfVirkestoffs.AddRange(GetOppfVirkestoffsByLegemiddelMerkevare(bestanddelLegemiddel.LegemiddelMerkevare));
                }
                else if (bestanddelLegemiddel.Legemiddelpakning != null)
                {
                    oppfVirkestoffs.AddRange(GetOppfVirkestoffsByLegemiddelPakning(bestanddelLegemiddel.Legemiddelpakning));
                }
                else if (bestanddelLegemiddel.LegemiddelVirkestoff != null)
                {
                    oppfVirkestoffs.AddRange(GetOppfVirkestoffsByLegemiddelVirkestoff(bestanddelLegemiddel.LegemiddelVirkestoff));
                }
            }
            // Both BestanddelLegemiddel and BestanddelVirkestoff are enumerated without null
            // checks, so callers must supply a mixture with both lists present.
            oppfVirkestoffs.AddRange(GetOppfVirkestoffsByIds(legemiddelblanding.BestanddelVirkestoff.Select(x=>x.Virkestoff.Id)));
            return oppfVirkestoffs;
        }

        /// <summary>
        /// A preparation whose Items is null gives null, not an empty list, so callers must check
        /// for it; a non-null but empty Items gives an empty list.
        /// </summary>
        public IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByPreparation(Preparation preparation)
        {
            List<OppfVirkestoff> oppfVirkestoffs = null;
            
            if (preparation.Items!=null)
            {
                oppfVirkestoffs = new List<OppfVirkestoff>();
                foreach(var item in preparation.Items)
                {
                    // The type tests run in this order, and an item that implements more than one
                    // interface is handled only by the first match. Items matching none of them
                    // add nothing.
                    if (item is IFreeTextMedicationPreparationItem)
                    {
                        var freetextMedicationPrepItem = item as IFreeTextMedicationPreparationItem;
                        var oppfVirkestoff             = GetOppfVirkestoffByFreeTextMedicationId(freetextMedicationPrepItem.FreeTextMedicationId);
                        if (oppfVirkestoff != null)
                        {
                            oppfVirkestoffs.Add(oppfVirkestoff);
                        }
                    }
                    else if(item is ILegemiddelMerkevarePreparationItem)
                    {
                        var merkvarePrepItem    = item as ILegemiddelMerkevarePreparationItem;
                        // Brand-product and generic-product items carry only ids, so the full
                        // model is loaded first and nothing is added when that load fails.
                        var oppfLegemiddelMerkevare      = legemiddelRepository.GetLegemiddelMerkevare(merkvarePrepItem.LegemiddelMerkevareId);
                        if (oppfLegemiddelMerkevare != null && oppfLegemiddelMerkevare.LegemiddelMerkevare !=null)
                        {
                            oppfVirkestoffs.AddRange(GetOppfVirkestoffsByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare));
                        }
                    }
                    else if (item is ILegemiddelVirkestoffPreparationItem)
                    {
                        var virkestoffPrepItem    = item as ILegemiddelVirkestoffPreparationItem;
                        var oppfLegemiddelVirkestoff      = legemiddelRepository.GetLegemiddelVirkestoff(virkestoffPrepItem.LegemiddelVirkestoffId);
                        if (oppfLegemiddelVirkestoff != null && oppfLegemiddelVirkestoff.LegemiddelVirkestoff !=null)
                        {
                            oppfVirkestoffs.AddRange(GetOppfVirkestoffsByLegemiddelVirkestoff(oppfLegemiddelVirkestoff.LegemiddelVirkestoff));
                        }
                    }
                    else if (item is ILegemiddelpakningPreparationItem)
                    {
                        var pakningPrepItem    = item as ILegemiddelpakningPreparationItem;
                        // Package items are resolved by item number, and the loaded package then
                        // goes through the same Pakningsinfo walk as any other package.
                        var oppfLegemiddelpakning      = legemiddelRepository.GetLegemiddelpakning(pakningPrepItem.Varenummer);
                        if (oppfLegemiddelpakning != null && oppfLegemiddelpakning.Legemiddelpakning != null)
                        {

                            oppfVirkestoffs.AddRange(GetOppfVirkestoffsByLegemiddelPakning(oppfLegemiddelpakning.Legemiddelpakning));
                        }
                    }
                    else if (item is IVirkestoffPreparationItem)
                    {
                        var virkestoffPrepItem = (item as IVirkestoffPreparationItem);
                        if (virkestoffPrepItem != null)
                        {
                            var oppfVirkestoff = GetOppfVirkestoffById(virkestoffPrepItem.VirkestoffId);
                            if (oppfVirkestoff != null)
                            {
                                oppfVirkestoffs.Add(oppfVirkestoff);
                            }
                        }
                    }
                }  
            }
            return oppfVirkestoffs;
        }

        /// <summary>
        /// Maps an ingredient id to its group id using the cached entity list. When no entity has
        /// this FestId, or its GroupId is null, the id itself is returned. For example, an id with
        /// no matching row maps to itself, so ungrouped ingredients form groups of one.
        /// </summary>
        public string GetVirkestoffGroupdId(string virkestoffId)
        {
            // The first call pays for loading the whole table; later calls only filter the
            // in-memory list.
            if (activeIngredientEntities == null)
            {
                var dataContext = dataContextProvider.GetNewDataContext();
                activeIngredientEntities = dataContext.ActiveIngredientEntities.ToList();
            }
            return activeIngredientEntities.Where(ingredient => ingredient.FestId == virkestoffId).Select(ingredient => ingredient.GroupId).FirstOrDefault() ?? virkestoffId;
        }

        /// <summary>
        /// Picks one way to resolve the prescription in a fixed order: brand product with a
        /// non-blank Id, then package, then generic product, then mixture. Only the first non-null
        /// option is used. The result is an empty list when nothing resolves.
        /// </summary>
        public IList<string> GetVirkestoffNames(ReseptDokLegemiddel resDokL)
        {
            IList<string> virkestoffNavnList = new List<string>();
            if (resDokL != null && resDokL.Forskrivning != null)
            {
                Forskrivning forskrivning = resDokL.Forskrivning;
                if (forskrivning.LegemiddelMerkevare != null && !string.IsNullOrWhiteSpace(forskrivning.LegemiddelMerkevare.Id))
                {
                    var oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(forskrivning.LegemiddelMerkevare.Id);
                    if (oppfLegemiddelMerkevare != null)
                    {
                        // The prescription's product is replaced by the stored record, so names
                        // come from reference data and not from the prescription document.
                        virkestoffNavnList = GetOppfVirkestoffsByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare)
                                             .Select(x => x.Virkestoff.Navn).ToList();
                    }
                }
                else if (forskrivning.Legemiddelpakning != null)
                {
                    var oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(forskrivning.Legemiddelpakning.Varenr);
                    if (oppfLegemiddelpakning != null)
                    {
                        virkestoffNavnList = GetOppfVirkestoffsByLegemiddelPakning(oppfLegemiddelpakning.Legemiddelpakning)
                                             .Select(x => x.Virkestoff.Navn).ToList();
                    }
                }
                else if (forskrivning.LegemiddelVirkestoff != null)
                {
                    var vledefra = legemiddelRepository.GetLegemiddelVirkestoff(forskrivning.LegemiddelVirkestoff.Id);
                    if (vledefra != null)
                    {
                        virkestoffNavnList = GetOppfVirkestoffsByLegemiddelVirkestoff(vledefra.LegemiddelVirkestoff)
                                             .Select(x => x.Virkestoff.Navn).ToList();
                    }
                }
                else if (forskrivning.Legemiddelblanding != null)
                {
                    // A mixture with medicine components is resolved in full, which also appends
                    // its directly listed ingredients; only when it has no medicine components are
                    // the ingredient names taken as written in the prescription, without any
                    // lookup.
                    if (forskrivning.Legemiddelblanding.BestanddelLegemiddel != null && forskrivning.Legemiddelblanding.BestanddelLegemiddel.Any())
                    {
                        virkestoffNavnList = GetOppfVirkestoffsByLegemiddelBlanding(forskrivning.Legemiddelblanding)
                                             .Select(x => x.Virkestoff.Navn).ToList();
                    }
                    else if (forskrivning.Legemiddelblanding.BestanddelVirkestoff != null && forskrivning.Legemiddelblanding.BestanddelVirkestoff.Any())
                    {
                        virkestoffNavnList = forskrivning.Legemiddelblanding.BestanddelVirkestoff.Select(x => x.Virkestoff.Navn).ToList();
                    }
                }
            }
            return virkestoffNavnList;
        }

        /// <summary>
        /// Mirrors GetVirkestoffNames branch for branch but returns Virkestoff.Id, so a change to
        /// either method's branching usually belongs in both. Ids from brand products or mixtures
        /// can repeat.
        /// </summary>
        public IList<string> GetVirkestoffIds(Forskrivning forskrivning)
        {
            IList<string> virkestoffIdList = new List<string>();
            if (forskrivning != null)
            {
                if (forskrivning.LegemiddelMerkevare != null && !string.IsNullOrWhiteSpace(forskrivning.LegemiddelMerkevare.Id))
                {
                    var oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(forskrivning.LegemiddelMerkevare.Id);
                    if (oppfLegemiddelMerkevare != null)
                    {
                        virkestoffIdList = GetOppfVirkestoffsByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare)
                            .Select(x => x.Virkestoff.Id).ToList();
                    }
                }
                else if (forskrivning.Legemiddelpakning != null)
                {
                    var oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(forskrivning.Legemiddelpakning.Varenr);
                    if (oppfLegemiddelpakning != null)
                    {
                        virkestoffIdList = GetOppfVirkestoffsByLegemiddelPakning(oppfLegemiddelpakning.Legemiddelpakning)
                            .Select(x => x.Virkestoff.Id).ToList();
                    }
                }
                else if (forskrivning.LegemiddelVirkestoff != null)
                {
                    var vledefra = legemiddelRepository.GetLegemiddelVirkestoff(forskrivning.LegemiddelVirkestoff.Id);
                    if (vledefra != null)
                    {
                        virkestoffIdList = GetOppfVirkestoffsByLegemiddelVirkestoff(vledefra.LegemiddelVirkestoff)
                            .Select(x => x.Virkestoff.Id).ToList();
                    }
                }
                else if (forskrivning.Legemiddelblanding != null)
                {
                    // With medicine components present the ids come from repository lookups;
                    // otherwise they are read directly from the prescription's listed ingredients,
                    // which are not checked against reference data.
                    if (forskrivning.Legemiddelblanding.BestanddelLegemiddel != null && forskrivning.Legemiddelblanding.BestanddelLegemiddel.Any())
                    {
                        virkestoffIdList = GetOppfVirkestoffsByLegemiddelBlanding(forskrivning.Legemiddelblanding)
                            .Select(x => x.Virkestoff.Id).ToList();
                    }
                    else if (forskrivning.Legemiddelblanding.BestanddelVirkestoff != null && forskrivning.Legemiddelblanding.BestanddelVirkestoff.Any())
                    {
                        virkestoffIdList = forskrivning.Legemiddelblanding.BestanddelVirkestoff.Select(x => x.Virkestoff.Id).ToList();
                    }
                }
            }
            return virkestoffIdList;
        }
    }
}
