/*
 * Looks up medicinal-product records of three kinds (brand, active substance and package) through
 * separate record repositories, and maps between record ids and the ids stored in their link
 * entries. Single-id lookups reduce each match set to one record with GetActiveOrNewestInactive,
 * and the list overloads feed each id through those single lookups via GetMulti. The dictionary
 * methods query the link table directly through a fresh data context from the provider. The
 * substance searches chain two repositories: sorted-substance records give strength ids, which are
 * then used to find the linked brand or substance records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
	public class LegemiddelRepository : FestEntityRepositoryBase, ILegemiddelRepository
	{
		/// <summary>
		/// One repository per record type. Each is queried by link name and value, or by record id
		/// in the ByFestId methods.
		/// </summary>
		private readonly IFestRecordRepository<OppfLegemiddelMerkevare> merkevareLinkRepo;
		private readonly IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffLinkRepo;
		private readonly IFestRecordRepository<OppfLegemiddelpakning> pakningLinkRepo;
		private readonly IFestRecordRepository<OppfVirkestoff> sortertVirkestoffLinkRepo;
		private readonly IDataContextProvider dataContextProvider;

		public LegemiddelRepository(IFestRecordRepository<OppfLegemiddelMerkevare> merkevareLinkRepo,
			IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffLinkRepo, IFestRecordRepository<OppfLegemiddelpakning> pakningLinkRepo, IDataContextProvider dataContextProvider, IFestRecordRepository<OppfVirkestoff> sortertVirkestoffLinkRepo)
		{
			this.merkevareLinkRepo = merkevareLinkRepo;
			this.pakningLinkRepo = pakningLinkRepo;
			this.virkestoffLinkRepo = virkestoffLinkRepo;
			this.dataContextProvider = dataContextProvider;
			this.sortertVirkestoffLinkRepo = sortertVirkestoffLinkRepo;
		}

		public OppfLegemiddelMerkevare GetLegemiddelMerkevare(string legemiddelMerkevareId)
		{
			// Null, empty or whitespace ids return null without querying.
			if (!string.IsNullOrWhiteSpace(legemiddelMerkevareId))
			{
				// The lookup by "Id" can match several records. They are reduced to the single
				// record that is returned.
				return GetActiveOrNewestInactive(merkevareLinkRepo.Get("Id", legemiddelMerkevareId));
			}
			return null;
		}

		public OppfLegemiddelVirkestoff GetLegemiddelVirkestoff(string legemiddelVirkestoffId)
		{
			if (!string.IsNullOrWhiteSpace(legemiddelVirkestoffId))
			{
				return GetActiveOrNewestInactive(virkestoffLinkRepo.Get("Id", legemiddelVirkestoffId));
			}
			return null;
		}

		public OppfLegemiddelpakning GetLegemiddelpakning(string legemiddelpakningId)
		{
			if (!string.IsNullOrWhiteSpace(legemiddelpakningId))
			{
				// Packages are keyed by the "ProductId" link rather than "Id".
				return GetActiveOrNewestInactive(pakningLinkRepo.Get("ProductId", legemiddelpakningId));
			}
			return null;
		}

		public IEnumerable<OppfLegemiddelMerkevare> GetLegemiddelMerkevare(IEnumerable<string> legemiddelMerkevareIds)
		{
			return GetMulti(legemiddelMerkevareIds, GetLegemiddelMerkevare);
		}

		public IEnumerable<OppfLegemiddelVirkestoff> GetLegemiddelVirkestoff(IEnumerable<string> legemiddelVirkestoffIds)
		{
			return GetMulti(legemiddelVirkestoffIds, GetLegemiddelVirkestoff);
		}

		public IEnumerable<OppfLegemiddelpakning> GetLegemiddelpakning(IEnumerable<string> legemiddelpakningIds)
		{
			return GetMulti(legemiddelpakningIds, GetLegemiddelpakning);
		}

		public OppfLegemiddelMerkevare GetLegemiddelMerkevareByFestId(string festId)
		{
			// Fetches by the record's own id directly, without the reduction applied in the id
			// lookups above.
			return merkevareLinkRepo.Get(festId);
		}

		public OppfLegemiddelVirkestoff GetLegemiddelVirkestoffByFestId(string festId)
		{
			return virkestoffLinkRepo.Get(festId);
		}

		public OppfLegemiddelpakning GetLegemiddelpakningByFestId(string festId)
		{
			return pakningLinkRepo.Get(festId);
		}

        public Tuple<IList<string>, IList<string>> Exists(IEnumerable<string> legemiddelMerkevareIds)
        {
            // Found ids are read from the returned records, so ids that matched nothing do not
            // appear. Missing ids keep their input order. Example: input A,B with only A found
            // gives ([A],[B]).
            var foundIds = GetLegemiddelMerkevare(legemiddelMerkevareIds).Select(merkevare => merkevare.LegemiddelMerkevare.Id);
            var missingIds = legemiddelMerkevareIds.Where(id => !foundIds.Contains(id));
             
            return new Tuple<IList<string>, IList<string>>(foundIds.ToList(), missingIds.ToList());
        }

        public IDictionary<string, string> GetLegemiddelMerkevareIdsByOppfIds(IEnumerable<string> oppfIds)
        {
            // An empty input returns an empty dictionary without opening a data context.
            if (!oppfIds.Any())
            {
                return new Dictionary<string, string>();
            }

            // Maps each record id to the value of its "Id" link. If one record has two distinct
            // "Id" values, ToDictionary throws on the repeated key.
            return dataContextProvider.GetNewDataContext().FestRecordLinkEntities
                .Where(x => oppfIds.Contains(x.FestRecordId) && x.Name == "Id").Distinct()
                .ToDictionary(x => x.FestRecordId, x => x.Value);
        }

        public IDictionary<string, IList<string>> GetLegemiddelMerkevareIdsByLegemiddelpakningOppfIds(IEnumerable<string> oppfIds)
        {
            if (!oppfIds.Any())
            {
                return new Dictionary<string, IList<string>>();
            }

            // A record may link to several brands, so values are grouped into lists instead of
            // using ToDictionary on the pairs.
            var query = dataContextProvider.GetNewDataContext()
                .FestRecordLinkEntities.Where(x => oppfIds.Contains(x.FestRecordId) && x.Name == "RefLegemiddelMerkevare")
                .Distinct();

            // Pre-creates an empty list for every record id found, so the indexer in the loop
            // below always finds its key.
            var results = query
                .Select(x => x.FestRecordId).Distinct()
                .ToDictionary(x => x, x => (IList<string>) new List<string>());


            // Enumerating the query again runs it a second time. Example: links (P1,M1), (P1,M2),
            // (P2,M1) give P1 → [M1,M2] and P2 → [M1].
            foreach (var link in query)
            {
                results[link.FestRecordId].Add(link.Value);
            }

            return results;
        }

        public IList<LegemiddelMerkevare> GetLegemiddelMerkevaresByVirkestoffId(string virkestoffId)
        {
            var res = new List<LegemiddelMerkevare>();
            // First source: brands that reference the substance directly through "RefVirkestoff".
            var refVirkestoffMatches = merkevareLinkRepo.Get("RefVirkestoff", virkestoffId);
            res.AddRange(refVirkestoffMatches.Select(med => med.LegemiddelMerkevare));

            // Second source: sorted-substance records for the substance, followed through their
            // strength id. Both result sets are appended without removing duplicates.
            var legemiddelvirkestoffs = sortertVirkestoffLinkRepo.Get("VirkestoffId", virkestoffId);
            foreach (var virkestoff in legemiddelvirkestoffs)
            {
                // Records without a strength are skipped because there is no id to follow.
                if(virkestoff.VirkestoffMedStyrke != null)
                {
                    var oppfLegemiddelMerkevarer = merkevareLinkRepo.Get("SortertVirkestoffMedStyrkeId", virkestoff.VirkestoffMedStyrke.Id);
                    res.AddRange(oppfLegemiddelMerkevarer.Select(x => x.LegemiddelMerkevare));    
                }                
            }
            return res;
        }

        public IList<LegemiddelVirkestoff> GetLegemiddelVirkestoffsByVirkestoffId(string virkestoffId)
        {
            // Only the strength path is used here, unlike the brand search, which also checks
            // direct references.
            var sortertVirkestoffs = sortertVirkestoffLinkRepo.Get("VirkestoffId", virkestoffId);

            var res = new List<LegemiddelVirkestoff>();
            foreach (var item in sortertVirkestoffs)
            {
                if (item.VirkestoffMedStyrke != null)
                {
                    var oppfLegemiddelVirkestoffs = virkestoffLinkRepo.Get("SortertVirkestoffMedStyrke", item.VirkestoffMedStyrke.Id);
                    res.AddRange(oppfLegemiddelVirkestoffs.Select(x => x.LegemiddelVirkestoff));
                }
            }
            return res;
        }
	}
}
