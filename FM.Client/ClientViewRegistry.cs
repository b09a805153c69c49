using FM.Client.Model;
using FM.Client.Model.WcfProxies;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.Utilities;
using StructureMap;
using StructureMap.Configuration.DSL;
using VALMEBEX.Client.Model;
using VALMEBEX.Client.Model.WcfProxies;
using VALMEBEX.Client.View.Presenters;
using VALMEBEX.Common.ClientServerApi;

namespace FM.Client
{
    /// <summary>
    /// Registrations that views, view models and presenters take in their constructors and that
    /// ClientRegistry and CommonRegistry do not make (CommonRegistry maps only IName to Name within
    /// FM.Common). ClientRegistry includes this registry.
    /// </summary>
    public class ClientViewRegistry : Registry
    {
        public ClientViewRegistry()
        {
            // Prescription editing (S15) and renewal (VibItemRenewer).
            For<ICheckPrescriptionApproveConditions>().Use<PrescriptionApproveConditionChecker>();
            For<IValidateAnticoagulantDosing>().Use<AnticoagulantDosingValidator>();
            For<IRewriteStructuredDosering>().Use<StructuredDosingRewriter>();

            // Patient consent (C08) and the RF status columns of the prescription lists.
            For<ICheckPatientsConsentForReceivingM8>().Use<CheckPatientsConsentForReceivingM8>();
            For<IRfColumnInformationProvider>().Use<RfColumnInformationProvider>();
            ForSingletonOf<IM95PeriodsService>().Use<M95PeriodsService>();

            // Presenters opened from other screens (ShowDeliveries, S83).
            For<IS08ViewDeliveryMessagePresenter>().Use<S08ViewDeliveryMessagePresenter>();
            For<IS85ShowPloInfoPresenter>().Use<S85ShowPloInfoPresenter>();

            // WCF proxies (singletons, like the others in ClientRegistry).
            ForSingletonOf<IWcfM95PeriodsService>().Use<WcfM95PeriodsServiceProxy>();
            ForSingletonOf<IWcfMessageReprocessService>().Use<WcfMessageReprocessServiceProxy>();
        }
    }
}
