/*
 * Finds an institution's XML by rshId, with the anonymous organization service, which offers
 * MapRshToInstitution, passed in on each call.
 */
using FM.Common.DataModel.EpjApi;
using System.Xml.Linq;
namespace FM.Common.ClientServerApi.Epj
{
    public interface ICacheOrganizationMappings
    {
        XElement GetInstitutionByRshId(string rshId, Anonymous.IWcfAnonymousOrganizationService wcfAnonymousOrganizationService);
    }
}
