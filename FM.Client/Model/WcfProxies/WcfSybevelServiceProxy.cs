using System;
using VALMEBEX.Client.Framework.Wcf;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.Framework;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Client.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Forwards free medication text for one patient to the server and returns its structured
    /// SybevelOutput; no parsing happens on the client.
    /// </summary>
    public class WcfSybevelServiceProxy : WcfServiceProxy<IWcfSybevelService>, IWcfSybevelService
    {
        public WcfSybevelServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public SybevelOutput ProcessMedicationText(Guid patientId, string medicationText)
        {
            return Execute(x => x.ProcessMedicationText(patientId, medicationText));
        }
    }
}
