/*
 * Resolves local Institution records from an Organisation's identifiers, keeping the full
 * institution list in memory for ten minutes at a time. The Organisation lookups call LoadIfNeeded
 * first, match on EnhId, HerId or RshId, and then use FilterByIdents to narrow ties with the
 * remaining identifiers. GetInstitution(Guid), GetInstitutionByHerId, GetFirstInstitution and
 * Count skip the cache and query the repository directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer.WebServices
{
	public class InstitutionCache : IInstitutionCache
	{
		private readonly IInstitutionRepository repository;
		private readonly IClock clock;
		private IList<Institution> institutionsCache;
		private DateTime institutionsCacheExpireTime = DateTime.MinValue;

		public InstitutionCache(IInstitutionRepository repository, IClock clock)
		{
			this.repository = repository;
			this.clock = clock;
		}

		public Institution GetInstitution(Guid instituionId)
		{
			return repository.GetInstitutionById(instituionId);
		}

		public Institution GetInstitutionByHerId(string herId)
		{
			return repository.GetAllInstitutions().FirstOrDefault(x => x.HerId == herId);
		}

		public Institution GetFirstInstitution()
		{
			return repository.GetAllInstitutions().FirstOrDefault();
		}

		private void LoadIfNeeded()
		{
			// Reloads when nothing is cached yet or the expiry has passed. For example, a list
			// loaded at 12:00 is reused until the first call after 12:10.
			if (institutionsCache == null || institutionsCacheExpireTime < clock.Now)
			{
				institutionsCache = repository.GetAllInstitutions();
				institutionsCacheExpireTime = clock.Now.AddMinutes(10);
			}
		}

		/// <summary>
		/// Uses the the org supplied to have a guess on which Intitution in FA that matchs the best.
		/// </summary>
		public Institution GetInstitution(Organisation org)
		{
			LoadIfNeeded();

			if (org == null)
				return null;

			IList<Institution> institutions = GetAllMatchedInstitutions(org);
			// GetInstitution accepts at most one match. An ambiguous organisation throws, while no
			// match or no identifiers returns null.
			if (institutions != null && institutions.Count() > 1)
			{
				throw new ArgumentException("The supplied organization matches > 1 local institutions.");
			}
			return institutions?.FirstOrDefault();
		}

		/// <summary>
		/// Uses the the org supplied to have a guess on which institutions in FA that matches context.
		/// </summary>
		public IList<Institution> GetAllMatchedInstitutions(Organisation org)
		{
			LoadIfNeeded();

			if (org == null)
				return null;

			// The first non-empty identifier in the order EnhId, HerId, RshId selects the
			// candidates. That identifier is passed to FilterByIdents as null, because every
			// candidate already matches it.
			if (!string.IsNullOrEmpty(org.EnhId))
			{
				var insts = institutionsCache.Where(x => x.EnhId == org.EnhId);
				return FilterByIdents(insts, null, org.HerId, org.RshId);
			}
			else if (!string.IsNullOrEmpty(org.HerId))
			{
				var insts = institutionsCache.Where(x => x.HerId == org.HerId);
				return FilterByIdents(insts, org.EnhId, null, org.RshId);
			}
			else if (!string.IsNullOrEmpty(org.RshId))
			{
				var insts = institutionsCache.Where(x => x.RshId == org.RshId);
				return FilterByIdents(insts, org.EnhId, org.HerId, null);
			}

			// Returns null, not an empty list, when the organisation carries none of the three
			// identifiers.
			return null;
		}

		/// <summary>
		/// Applies each given identifier only while more than one candidate remains. Example: two
		/// institutions share an EnhId; filtering by HerId leaves one, so the RshId step is
		/// skipped. If the HerId matches neither, the result is an empty list.
		/// </summary>
		private IList<Institution> FilterByIdents(IEnumerable<Institution> institutions,
												  string enhId,
												  string herId,
												  string rshId)
		{
			if (institutions != null)
			{
				if (institutions.Count() > 1 && !string.IsNullOrEmpty(enhId))
				{
					institutions = institutions.Where(x => x.EnhId == enhId);
				}
				if (institutions.Count() > 1 && !string.IsNullOrEmpty(herId))
				{
					institutions = institutions.Where(x => x.HerId == herId);
				}
				if (institutions.Count() > 1 && !string.IsNullOrEmpty(rshId))
				{
					institutions = institutions.Where(x => x.RshId == rshId);
				}
			}
			return institutions?.ToList();
		}

		public int Count => repository.GetAllInstitutions().Count;
	}
}
