/*
 * Looks up institutions by RSH id through the anonymous organization service and keeps each result
 * in a dictionary that is created on first use. Blank ids return null and never reach the cache or
 * the service.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi.Anonymous;

namespace FM.Common.ClientServerApi.Epj
{
    public class CacheOrganizationMappings : ICacheOrganizationMappings
    {
        private Dictionary<string, XElement> mappings;

        public XElement GetInstitutionByRshId(
            string rshId,
            IWcfAnonymousOrganizationService wcfAnonymousOrganizationService)
        {
            if (string.IsNullOrWhiteSpace(rshId))
            {
                return null;
            }

            if (mappings == null)
            {
                mappings = new Dictionary<string, XElement>();
            }
            // A cached null counts as a miss, so an id whose lookup returned null is asked for
            // again on every call.
            if (!mappings.ContainsKey(rshId) || mappings[rshId] == null)
            {
                mappings[rshId] =
                    wcfAnonymousOrganizationService.MapRshToInstitution(rshId);
            }

            return mappings[rshId];
        }
    }
}
