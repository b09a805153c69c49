using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point for the operation supplier (driftsleverandor) and the local systems as the EPJ
    /// reports them at login (SkrivSystemInfo) and as a user registers the supplier by hand (S107):
    /// both are stored through the repositories, which tell whether anything changed.
    /// </summary>
    public class WcfOperationSupplierService : IWcfOperationSupplierService
    {
        private readonly ILocalSystemsInfoRepository localSystemsInfoRepository;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        private readonly IServiceLocator serviceLocator;

        /// <summary>
        /// The RF verify message builder is taken from the service locator only when a verify message
        /// is asked for (as the scheduled RF verify task does).
        /// </summary>
        public WcfOperationSupplierService(ILocalSystemsInfoRepository localSystemsInfoRepository, IServerConfigurationRepository serverConfigurationRepository, IServiceLocator serviceLocator)
        {
            this.localSystemsInfoRepository = localSystemsInfoRepository;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Stores the EPJ's LoginInfo: its local systems list and its operation supplier (a LoginInfo
        /// without one leaves the stored supplier as it is). True when either changed.
        /// </summary>
        public bool UpdateSystemInfoAndDriftsleverandor(XElement loginElement)
        {
            var loginInfo = (LoginInfo)loginElement;
            var systemsChanged = localSystemsInfoRepository.Update(loginInfo.SystemInfo);
            var supplierChanged = serverConfigurationRepository.UpdateDriftsleverandor(loginInfo.Driftsleverandor);
            return systemsChanged || supplierChanged;
        }

        /// <summary>
        /// Stores the operation supplier; true when it changed. With sendVerifyMessage the RF verify
        /// message (which carries the supplier) is sent after the update, whether or not it changed.
        /// </summary>
        public bool UpdateDriftsleverandor(XElement driftsleverandor, bool sendVerifyMessage)
        {
            var changed = serverConfigurationRepository.UpdateDriftsleverandor((Driftsleverandor)driftsleverandor);
            if (sendVerifyMessage)
            {
                serviceLocator.Get<IRfVerify>().CheckSystemVersionAndSendRFVerify(true);
            }

            return changed;
        }
    }
}
