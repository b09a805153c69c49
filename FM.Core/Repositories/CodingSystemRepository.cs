/*
 * Looks up coding-system records by InfoId through a generic record repository. It pairs them with
 * the current cache version, so a caller that already holds that version gets null instead of a
 * reload.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Core.Repositories.Cache;

namespace FM.Core.Repositories
{
	public class CodingSystemRepository : ICodingSystemRepository
	{
		private readonly IFestRecordRepository<OppfKodeverk> oppfKodeverkLinkRepository;
		private readonly ICacheVersionRepository cacheVersionRepository;

		public CodingSystemRepository(
			IFestRecordRepository<OppfKodeverk> oppfKodeverkLinkRepository,
			ICacheVersionRepository cacheVersionRepository)
		{
			this.oppfKodeverkLinkRepository = oppfKodeverkLinkRepository;
			this.cacheVersionRepository = cacheVersionRepository;
		}

		public OppfKodeverk FetchCodingSystem(string infoId)
		{
			return this.oppfKodeverkLinkRepository.GetSingle("InfoId", infoId);
		}

		public IEnumerable<OppfKodeverk> FetchCodingSystems(IEnumerable<string> infoIds)
		{
			// An id with no matching record yields null and is dropped, so the result can be
			// shorter than infoIds. ToList runs every lookup once, immediately.
			var oppfKodeverkLinks = infoIds.Select(infoId => this.oppfKodeverkLinkRepository.GetSingle("InfoId", infoId))
											.Where(x => x != null);

			return oppfKodeverkLinks.ToList();
		}

		public VersionedKodeverks FetchNewerCodingSystemsOrNull(IList<string> infoIds, Binary version)
		{
			Binary currentVersion = this.cacheVersionRepository.GetFestDataCacheVersion();
			// Binary values compare by content. A null client version always gets a fresh result,
			// and an equal version gets null, meaning nothing newer exists.
			if (version != null && version == currentVersion)
				return null;

			var kodeverks = FetchCodingSystems(infoIds).ToList();

			return new VersionedKodeverks(currentVersion, kodeverks);
		}
	}
}
