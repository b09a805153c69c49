/*
 * Anonymous WCF contract that maps an rshId string to an institution returned as XML.
 */
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi.Anonymous
{
    [ServiceContract]
    public interface IWcfAnonymousOrganizationService
    {
        [OperationContract]
        XElement MapRshToInstitution(string rshId);
    }
}
