/*
 * Forwards the anonymous organization lookup through the inherited Execute helper. It passes the
 * rshId string unchanged and returns the XElement the service produces for it.
 */
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfAnonymousOrganizationServiceProxy : WcfServiceProxy<IWcfAnonymousOrganizationService>, IWcfAnonymousOrganizationService
    {
        public WcfAnonymousOrganizationServiceProxy(IServiceLocator serviceLocator)
            : base( serviceLocator)
        {
        }

        public XElement MapRshToInstitution(string rshId)
        {
            return Execute(x => x.MapRshToInstitution(rshId));
        }
    }
}
