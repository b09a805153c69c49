/*
 * Collects the conditions (Vilkar) that apply to a medication, whether it is given as a merkevare,
 * a pakning, a virkestoff or a blanding made of these. Every path ends in
 * GetOppfVilkarForLegemiddelMerkevare, which resolves each referenced vilkar id through the vilkar
 * repository. Pakning and virkestoff are first mapped to their merkevare through the legemiddel
 * mapper. The blanding path first loads each component's record from the matching FEST repository
 * by id. Each Vilkar-returning method is a projection of its OppfVilkar counterpart. The
 * single-medication paths drop duplicates by Vilkar.Id, while the blanding path uses Distinct on
 * the OppfVilkar objects themselves.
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
    /// This class retrieves the Vilkár that apply to the medication objects
    /// </summary>
    public class LegemiddelVilkarMapper : ILegemiddelVilkarMapper
    {
        /// <summary>
        /// These three FEST repositories are read only by GetOppfVilkarForPreparation, which uses
        /// them to turn the ids held by blanding components back into full records.
        /// </summary>
        private readonly IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepo;
        private readonly IFestRecordRepository<OppfLegemiddelpakning> pakningRepo;
        private readonly IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepo;
        /// <summary>
        /// Source of the active and valid versions of a vilkar, looked up by its id.
        /// </summary>
        private readonly IVilkarRepository vilkarRepo;
        /// <summary>
        /// Maps a pakning or a virkestoff to the merkevare records whose vilkar references are then
        /// resolved.
        /// </summary>
        private readonly ILegemiddelMapper legemiddelMapper;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vilkarRepo">IVilkarRepository</param>
        /// <param name="legemiddelMapper">ILegemiddelMapper</param>
        /// <param name="merkevareRepo">IFestRecordRepository<OppfLegemiddelMerkevare></param>
        /// <param name="pakningRepo">IFestRecordRepository<OppfLegemiddelpakning></param>
        /// <param name="virkestoffRepo">IFestRecordRepository<OppfLegemiddelVirkestoff>.</param>
        public LegemiddelVilkarMapper(
            IVilkarRepository vilkarRepo,
            ILegemiddelMapper legemiddelMapper,
            IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepo,
            IFestRecordRepository<OppfLegemiddelpakning> pakningRepo,
            IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepo)
        {
            // Dependencies are stored without null checks, so a missing one fails only when a
            // method that uses it runs.
            this.merkevareRepo = merkevareRepo;
            this.pakningRepo = pakningRepo;
            this.virkestoffRepo = virkestoffRepo;
            this.vilkarRepo = vilkarRepo;
            this.legemiddelMapper = legemiddelMapper;
        }

        /// <summary>
        /// Retrieves the Vilkár for a medication trademark
        /// </summary>
        /// <param name="legemiddelMerkevare">LegemiddelMerkevare</param>
        /// <returns>Vilkár for a LegemiddelMerkevare</returns>
        public IEnumerable<Vilkar> GetVilkarForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare)
        {
            // The OppfVilkar list is fully built before this call returns, so all repository work
            // is already done and only the projection to Vilkar is deferred.
            return GetOppfVilkarForLegemiddelMerkevare(legemiddelMerkevare).Select(oppfVilkar => oppfVilkar.Vilkar);
        }

        /// <summary>
        /// Retrieves the Vilkár for a medication trademark
        /// </summary>
        /// <param name="legemiddelMerkevare">LegemiddelMerkevare</param>
        /// <returns>Vilkár for a LegemiddelMerkevare</returns>
        public IEnumerable<OppfVilkar> GetOppfVilkarForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare)
        {
            var wrappedVilkarList = new List<OppfVilkar>();
            // A null merkevare or a null RefVilkar throws here. A repeated id is queried again,
            // and the duplicate check below then drops the second result.
            foreach (string vilkarId in legemiddelMerkevare.RefVilkar)
            {
                // Find the active and valid versions of this Vilkár, use the first
                var wrappedVilkarCollection = vilkarRepo.GetActiveAndValidOppfVilkarById(vilkarId);
                // Only the first returned version is kept, in whatever order the repository yields
                // them. An id with no active and valid version adds nothing.
                var wrappedVilkar = wrappedVilkarCollection.FirstOrDefault();
                // The duplicate check uses the resolved record's Vilkar.Id, not the requested id.
                // For example, RefVilkar ["A","B","A"] yields the records for A and B once each,
                // in that order.
                if (wrappedVilkar != null && !wrappedVilkarList.Where(item => item.Vilkar.Id == wrappedVilkar.Vilkar.Id).Any())
                {
                    wrappedVilkarList.Add(wrappedVilkar);
                }
            }
            return wrappedVilkarList;
        }

        /// <summary>
        /// Retrieves the Vilkár related to a Legemiddelpakning
        /// </summary>
        /// <param name="legemiddelpakning">Legemiddelpakning</param>
        /// <returns>Vilkár for a Legemiddelpakning</returns>
        public IEnumerable<Vilkar> GetVilkarForLegemiddelpakning(Legemiddelpakning legemiddelpakning)
        {
            return GetOppfVilkarForLegemiddelpakning(legemiddelpakning).Select(oppfVilkar => oppfVilkar.Vilkar);
        }

        /// <summary>
        /// Retrieves the Vilkár related to a Legemiddelpakning
        /// </summary>
        /// <param name="legemiddelpakning">Legemiddelpakning</param>
        /// <returns>Vilkár for a Legemiddelpakning</returns>
        public IEnumerable<OppfVilkar> GetOppfVilkarForLegemiddelpakning(Legemiddelpakning legemiddelpakning)
        {
            var vilkarList = new List<OppfVilkar>();
            var vilkarIdHashSet = new HashSet<string>();
            // A pakning can map to several merkevare, and their vilkar are merged into one list
            // here.
            IEnumerable<OppfLegemiddelMerkevare> wrappedLegemiddelMerkevareIEnumerable = legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(legemiddelpakning, false);
            foreach (OppfLegemiddelMerkevare wrappedLegemiddelMerkevare in wrappedLegemiddelMerkevareIEnumerable)
            {
                foreach (var oppfVilkar in GetOppfVilkarForLegemiddelMerkevare(wrappedLegemiddelMerkevare.LegemiddelMerkevare))
                {
                    // The HashSet keeps the first occurrence of each Vilkar.Id across all
                    // merkevare and preserves that order. For example, M1 with {A,B} and M2 with
                    // {B,C} gives A, B, C, where B comes from M1.
                    if (vilkarIdHashSet.Contains(oppfVilkar.Vilkar.Id) == false)
                    {
                        vilkarIdHashSet.Add(oppfVilkar.Vilkar.Id);
                        vilkarList.Add(oppfVilkar);
                    }
                }
            }
            return vilkarList;
        }

        /// <summary>
        /// Retrieves the Vilkár related to a LegemiddelVirkestoff
        /// </summary>
        /// <param name="legemiddelVirkestoff">LegemiddelVirkestoff</param>
        /// <returns>Vilkár for a LegemiddelVirkestoff</returns>
        public IEnumerable<Vilkar> GetVilkarForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            return GetOppfVilkarForLegemiddelVirkestoff(legemiddelVirkestoff).Select(oppfVilkar => oppfVilkar.Vilkar);
        }

        /// <summary>
        /// Retrieves the Vilkár related to a LegemiddelVirkestoff
        /// </summary>
        /// <param name="legemiddelVirkestoff">LegemiddelVirkestoff</param>
        /// <returns>Vilkár for a LegemiddelVirkestoff</returns>
        public IEnumerable<OppfVilkar> GetOppfVilkarForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            var vilkarList = new List<OppfVilkar>();
            var vilkarIdHashSet = new HashSet<string>();
            // Same merge as the pakning path, but starting from the merkevare that the mapper
            // finds for this virkestoff.
            IEnumerable<OppfLegemiddelMerkevare> wrappedLegemiddelMerkevareIEnumerable = legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelMerkevare(legemiddelVirkestoff, false);
            foreach (OppfLegemiddelMerkevare wrappedLegemiddelMerkevare in wrappedLegemiddelMerkevareIEnumerable)
            {
                foreach (var oppfVilkar in GetOppfVilkarForLegemiddelMerkevare(wrappedLegemiddelMerkevare.LegemiddelMerkevare))
                {
                    if (vilkarIdHashSet.Contains(oppfVilkar.Vilkar.Id) == false)
                    {
                        vilkarIdHashSet.Add(oppfVilkar.Vilkar.Id);
                        vilkarList.Add(oppfVilkar);
                    }
                }
            }
            return vilkarList;
        }

        /// <summary>
        /// Retrieves the Vilkár related to a preparation
        /// </summary>
        /// <param name="preparation">Legemiddelblanding</param>
        /// <returns>Zero to many Vilkár</returns>
        public IEnumerable<OppfVilkar> GetOppfVilkarForPreparation(Legemiddelblanding preparation)
        {
            var vilkarList = new List<OppfVilkar>();

            // A null or empty blanding gives an empty list rather than null.
            if (preparation == null || preparation.BestanddelLegemiddel == null || !preparation.BestanddelLegemiddel.Any())
            {
                return vilkarList;
            }

            // Each component is placed in at most one list, chosen by Legemiddel.MedicationType. A
            // component whose type does not match the reference it carries, or whose id or Varenr
            // is blank, is skipped.
            IEnumerable<string> merkevareIdList = preparation.BestanddelLegemiddel.Where(preparationItem => preparationItem.Legemiddel != null && preparationItem.LegemiddelMerkevare != null && !string.IsNullOrWhiteSpace(preparationItem.LegemiddelMerkevare.Id) && preparationItem.Legemiddel.MedicationType == MedicationType.Merkevare)
                .Select(preparationItem => preparationItem.LegemiddelMerkevare.Id);
            IEnumerable<string> virkestoffIdList = preparation.BestanddelLegemiddel.Where(preparationItem => preparationItem.Legemiddel != null && preparationItem.LegemiddelVirkestoff != null && !string.IsNullOrWhiteSpace(preparationItem.LegemiddelVirkestoff.Id) && preparationItem.Legemiddel.MedicationType == MedicationType.Virkestoff)
                .Select(preparationItem => preparationItem.LegemiddelVirkestoff.Id);
            IEnumerable<string> pakningIdList = preparation.BestanddelLegemiddel.Where(preparationItem => preparationItem.Legemiddel != null && preparationItem.Legemiddelpakning != null && !string.IsNullOrWhiteSpace(preparationItem.Legemiddelpakning.Varenr) && preparationItem.Legemiddel.MedicationType == MedicationType.Pakning)
                .Select(preparationItem => preparationItem.Legemiddelpakning.Varenr);

            foreach (string id in merkevareIdList.Where(id => !string.IsNullOrWhiteSpace(id)))
            {
                // The lookup is by the "Id" field. A merkevare that is not found is skipped
                // without error.
                OppfLegemiddelMerkevare legemiddelMerkevareWrapper = merkevareRepo.GetSingle("Id", id);
                if (legemiddelMerkevareWrapper != null)
                {
                    vilkarList.AddRange(GetOppfVilkarForLegemiddelMerkevare(legemiddelMerkevareWrapper.LegemiddelMerkevare));
                }
            }

            // Each virkestoff goes through the mapper to all its merkevare, so the same vilkar can
            // be reached from several components.
            foreach (string id in virkestoffIdList)
            {
                OppfLegemiddelVirkestoff legemiddelVirkestoffWrapper = virkestoffRepo.GetSingle("Id", id);
                if (legemiddelVirkestoffWrapper != null)
                {
                    vilkarList.AddRange(GetOppfVilkarForLegemiddelVirkestoff(legemiddelVirkestoffWrapper.LegemiddelVirkestoff));
                }
            }

            foreach (var varenr in pakningIdList)
            {
                // Pakning records are looked up by the "ProductId" field, using the component's
                // Varenr as the value.
                OppfLegemiddelpakning legemiddelPakningWrapper = pakningRepo.GetSingle("ProductId", varenr);
                if (legemiddelPakningWrapper != null)
                {
                    vilkarList.AddRange(GetOppfVilkarForLegemiddelpakning(legemiddelPakningWrapper.Legemiddelpakning));
                }
            }

            // Lists from different components are appended without the Id-based check, so the same
            // vilkar can appear once per component that reaches it. Distinct collapses two entries
            // only when the OppfVilkar objects compare equal, and it is evaluated lazily when the
            // caller enumerates the result.
            return vilkarList.Distinct();
        }
    }
}
