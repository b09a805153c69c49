/*
 * Forwards one anonymous prescription lookup through the inherited Execute helper. It sends the
 * prescription id unchanged and returns the string the service gives back for it.
 */
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfAnonymousVibServiceProxy : WcfServiceProxy<IWcfAnonymousVibService>, IWcfAnonymousVibService
    {
        public WcfAnonymousVibServiceProxy(IServiceLocator serviceLocator) :base (serviceLocator)
        {
        }

        public string GetReseptRfIdByPrescriptionId(string prescriptionId)
        {
            return Execute(x => x.GetReseptRfIdByPrescriptionId(prescriptionId));
        }
    }
}
