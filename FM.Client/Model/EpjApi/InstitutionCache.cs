/*
 * Keeps a client-side list of all institutions, loaded from an institution service and refreshed
 * ten minutes after loading by the injected clock, and answers lookups against it. Every public
 * member calls LoadIfNeeded first, so the list is loaded lazily on first use. Organisation lookups
 * pick candidates by the first non-empty id among EnhId, HerId and RshId, then narrow them with
 * the other ids while more than one candidate is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;

namespace FM.Client.Model.EpjApi
{
    public class InstitutionCache : IInstitutionCache
    {
        private readonly IServiceLocator locator;
        private readonly IClock clock;
        /// <summary>
        /// Null until the first lookup; replaced as a whole on each reload.
        /// </summary>
        private IList<Institution> institutionsCache = null;
        private DateTime institutionsCacheExpireTime = DateTime.MinValue;

        public InstitutionCache(IServiceLocator locator, IClock clock)
        {
            this.locator = locator;
            this.clock = clock;
        }

        public Institution GetInstitution(Organisation org)
        {
            this.LoadIfNeeded();

            if (org == null)
                return null;

            var matches = this.GetAllMatchedInstitutions(org);

            // More than one match throws, no match returns null, and GetAllMatchedInstitutions
            // returns every match.
            if (matches != null && matches.Count() > 1)
                throw new ArgumentException("The supplied organization matches > 1 local institutions.");

            return matches?.FirstOrDefault();
        }

        public IList<Institution> GetAllMatchedInstitutions(Organisation org)
        {
            this.LoadIfNeeded();

            if (org == null)
                return null;

            // The id used for selection is passed to FilterByIdents as null, so it is not applied
            // twice. Example: with no EnhId, a HerId matching three institutions and an RshId
            // matching one of them, the result is that one.
            if (!string.IsNullOrEmpty(org.EnhId))
            {
                return FilterByIdents(this.institutionsCache.Where(x => x.EnhId == org.EnhId), null, org.HerId, org.RshId);
            }
            else if (!string.IsNullOrEmpty(org.HerId))
            {
                return FilterByIdents(this.institutionsCache.Where(x => x.HerId == org.HerId), org.EnhId, null, org.RshId);
            }
            else if (!string.IsNullOrEmpty(org.RshId))
            {
                return FilterByIdents(this.institutionsCache.Where(x => x.RshId == org.RshId), org.EnhId, org.HerId, null);
            }
            else
                return null;
        }


        private IList<Institution> FilterByIdents(IEnumerable<Institution> institutions, string enhId, string herId, string rshId)
        {
            if (institutions != null)
            {
                // Each step runs only while more than one candidate remains and its id is
                // non-empty, and a step may narrow the list to none.
                if (institutions.Count() > 1 && !string.IsNullOrEmpty(enhId))
                    institutions = institutions.Where(x => x.EnhId == enhId);
                if (institutions.Count() > 1 && !string.IsNullOrEmpty(herId))
                    institutions = institutions.Where(x => x.HerId == herId);
                if (institutions.Count() > 1 && !string.IsNullOrEmpty(rshId))
                    institutions = institutions.Where(x => x.RshId == rshId);
            }

            return institutions?.ToList();
        }

        public Institution GetInstitutionByHerId(string herId)
        {
            LoadIfNeeded();

            return institutionsCache.FirstOrDefault(x => x.HerId == herId);
        }
        
        public Institution GetInstitution(Guid institutionId)
        {
            LoadIfNeeded();

            return institutionsCache.FirstOrDefault(x => x.InstitutionId == institutionId);
        }

        public Institution GetFirstInstitution()
        {
            LoadIfNeeded();

            return institutionsCache.FirstOrDefault();
        }

        public int Count
        {
            get
            {
                LoadIfNeeded();
                return institutionsCache.Count;
            }
        }
        
        private void LoadIfNeeded()
        {
            // The null check forces the first load, and later calls reload once the expiry time
            // has passed.
            if (this.institutionsCache == null || this.institutionsCacheExpireTime < this.clock.Now)
            {
                // Inside a request scope the EPJ API institution service is used, otherwise the
                // plain one; both are called through IWcfInstitutionService.
                var institutionService = RequestScope.Current != null ? locator.Get<IWcfEpjApiInstitutionService>() : (IWcfInstitutionService)locator.Get<IWcfInstitutionService>();

                this.institutionsCache = institutionService.GetAllInstitutions();
                this.institutionsCacheExpireTime = this.clock.Now.AddMinutes(10);
            }
        }
    }
}
