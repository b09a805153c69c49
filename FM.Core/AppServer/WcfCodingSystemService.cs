namespace FM.Core.AppServer
{
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Core.Repositories;

    /// <summary>
    /// WCF facade over ICodingSystemRepository: the drug catalogue's coding systems (OppfKodeverk) by
    /// their info ids, as XML, which FM.Common's CodingSystems reads on the client and on the server.
    /// </summary>
    public class WcfCodingSystemService : IWcfCodingSystemService
    {
        private readonly ICodingSystemRepository codingSystemRepository;

        public WcfCodingSystemService(ICodingSystemRepository codingSystemRepository)
        {
            this.codingSystemRepository = codingSystemRepository;
        }

        public XElement GetCodingSystem(string infoId)
        {
            return this.codingSystemRepository.FetchCodingSystem(infoId)?.Untyped;
        }

        public IList<XElement> GetCodingSystems(IList<string> infoIds)
        {
            return this.codingSystemRepository.FetchCodingSystems(infoIds).Select(kodeverk => kodeverk.Untyped).ToList();
        }

        public VersionedKodeverks GetNewerCodingSystemsOrNull(IList<string> infoIds, Binary version)
        {
            return this.codingSystemRepository.FetchNewerCodingSystemsOrNull(infoIds, version);
        }
    }
}
