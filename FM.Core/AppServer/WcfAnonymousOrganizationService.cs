using System.Xml.Linq;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.DataModel;
using FM.Core.Repositories;
using V2006_05_24 = FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point the EPJ API document converters use without a signed-in user: the institution
    /// that an RSH id names, as the message organisation the newer API versions carry in Institusjon.
    /// </summary>
    public class WcfAnonymousOrganizationService : IWcfAnonymousOrganizationService
    {
        private readonly IOrganizationHierarchyRepository organizationHierarchyRepository;

        public WcfAnonymousOrganizationService(IOrganizationHierarchyRepository organizationHierarchyRepository)
        {
            this.organizationHierarchyRepository = organizationHierarchyRepository;
        }

        /// <summary>
        /// The institution with this RSH id, else the one of the hierarchy node with it; null when none
        /// (the caller then leaves Institusjon out). The RSH ident follows the institution's own idents,
        /// as in the sender of the messages.
        /// </summary>
        public XElement MapRshToInstitution(string rshId)
        {
            var institution = organizationHierarchyRepository.GetInstitutionByNodeRshId(rshId);
            if (institution == null)
            {
                return null;
            }

            var organisation = institution.ToOrganisation();
            if (!string.IsNullOrWhiteSpace(institution.RshId))
            {
                organisation.Ident.Add(new V2006_05_24.Ident(institution.RshId, CodingSystems.IdTypesForOrganizations.Rsh));
            }

            return organisation.Untyped;
        }
    }
}
