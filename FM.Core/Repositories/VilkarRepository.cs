/*
 * Looks up condition links (OppfVilkar) by id through the injected FEST record repository, keeps
 * those the base class's GetActive lets through, and then drops any whose Vilkar is null or
 * outside its validity window for today. The single-id lookup is the core: the Vilkar-returning
 * overloads project its result, and the multi-id overload repeats it once per id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The catalogue's conditions (OppfVilkar) by id: only active records whose condition is valid today
    /// (GyldigFraDato, when given, not after today; GyldigTilDato, when given, not before today).
    /// </summary>
    public class VilkarRepository : FestEntityRepositoryBase, IVilkarRepository
    {
        private readonly IFestRecordRepository<OppfVilkar> vilkarLinkRepository;
        private readonly IClock clock;

        public VilkarRepository(IFestRecordRepository<OppfVilkar> vilkarLinkRepository, IClock clock)
        {
            this.vilkarLinkRepository = vilkarLinkRepository;
            this.clock = clock;
        }

        public IEnumerable<Vilkar> GetActiveAndValidVilkarById(string id)
        {
            return GetActiveAndValidOppfVilkarById(id).Select(oppfVilkar => oppfVilkar.Vilkar);
        }

        public IEnumerable<OppfVilkar> GetActiveAndValidOppfVilkarById(string id)
        {
            var today = clock.Today;
            // ToList runs the query here, so the filter uses the date read at this call rather
            // than the date at whatever later time the caller enumerates.
            return GetActive(vilkarLinkRepository.Get(OppfVilkarLinks.Id, id))
                .Where(oppfVilkar => IsValid(oppfVilkar.Vilkar, today))
                .ToList();
        }

        public IEnumerable<Vilkar> GetActiveAndValidVilkarById(IEnumerable<string> ids)
        {
            return GetActiveAndValidOppfVilkarById(ids).Select(oppfVilkar => oppfVilkar.Vilkar);
        }

        public IEnumerable<OppfVilkar> GetActiveAndValidOppfVilkarById(IEnumerable<string> ids)
        {
            // Each id gets its own lookup and its own reading of clock.Today, and the results are
            // concatenated, so an id given twice yields its conditions twice.
            return ids.SelectMany(GetActiveAndValidOppfVilkarById).ToList();
        }

        /// <summary>
        /// Both bounds are inclusive and only the date part of each is compared. A condition whose
        /// GyldigTilDato is today at any hour is still valid for all of today, and a null bound
        /// leaves that side open.
        /// </summary>
        private static bool IsValid(Vilkar vilkar, DateTime today)
        {
            return vilkar != null
                   && (vilkar.GyldigFraDato == null || vilkar.GyldigFraDato.Value.Date <= today)
                   && (vilkar.GyldigTilDato == null || vilkar.GyldigTilDato.Value.Date >= today);
        }
    }
}
