/*
 * Runs paged address register searches for persons, retailers, organizations or services, and
 * looks up details by integer HER id. Each search takes a search string, a page size and a page
 * number and returns an AddressregisterSearchResult.
 */
using FM.Common.DataModel;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    public interface IAddressregisterWebService
    {
        /// <summary>
        /// Profession and speciality filters default to null, and includeInactive defaults to
        /// false.
        /// </summary>
        AddressregisterSearchResult SearchForPerson(
            string searchString,
            int pageSize,
            int page,
            CodedString profession = null,
            CodedString speciality = null,
            bool includeInactive = false);

        /// <summary>
        /// Unlike the optional filters of the other searches, excludeBandagist has no default and
        /// must always be passed.
        /// </summary>
        AddressregisterSearchResult SearchForRetailer(
            string searchString,
            int pageSize,
            int page,
            bool excludeBandagist,
            bool includeInactive = false);

        AddressregisterSearchResult SearchForOrganization(
            string searchString,
            int pageSize,
            int page,
            IEnumerable<CodedString> organizationTypes = null,
            bool includeInactive = false);

        /// <summary>
        /// Here serviceType and municipalCode are required; only includeInactive is optional.
        /// </summary>
        AddressregisterSearchResult SearchForService(
            string searchString,
            int pageSize,
            int page,
            CodedValue serviceType,
            CodedString municipalCode,
            bool includeInactive = false);

        AddressregisterItemDetail GetDetails(int herId);
    }
}
