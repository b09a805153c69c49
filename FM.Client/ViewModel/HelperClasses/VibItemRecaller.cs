using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Recalls prescriptions one after another through the recall dialog (S28), which asks the
    /// reason and sends the recall (M5): by the local prescription id, or by the registry's
    /// prescription id for an item that is only in the prescription registry. A user who may
    /// change the prescription only by making a draft is warned first. When the last dialog has
    /// closed, the callback gets the prescriptions that were recalled; cancelled ones are left out.
    /// </summary>
    public class VibItemRecaller : IRecallVibItems
    {
        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public VibItemRecaller(IViewNavigator navigator, IViewAndModelProvider provider, ICheckUserPrivilege checkUserPrivilege)
        {
            this.navigator = navigator;
            this.provider = provider;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public void Recall(IEnumerable<VibItemInfoBase> items, Action<IList<VibItemInfoBase>> callback, User user, PatientLimitedInfo patient)
        {
            var toRecall = new Queue<VibItemInfoBase>((items ?? Enumerable.Empty<VibItemInfoBase>()).Where(x => x != null));
            RecallNext(toRecall, new List<VibItemInfoBase>(), callback, user, patient);
        }

        private void RecallNext(Queue<VibItemInfoBase> toRecall, IList<VibItemInfoBase> recalled, Action<IList<VibItemInfoBase>> callback,
            User user, PatientLimitedInfo patient)
        {
            if (toRecall.Count == 0)
            {
                callback?.Invoke(recalled);
                return;
            }

            var item = toRecall.Dequeue();
            navigator.NavigateTo(provider.For<S28SpecifyReasonForRecallViewModel>(),
                vm =>
                {
                    vm.Medicine = item.DisplayName;
                    vm.PrescriptionId = item.VibItemId;
                    // An item only in the registry is recalled by its registry id.
                    vm.ReseptRfId = item.InVib ? null : item.ReseptId;
                    if (!checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(user, item.PrescriptionOwnerUserRole, item, patient) &&
                        checkUserPrivilege.CanChangePrescriptions(user, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, patient))
                    {
                        vm.ShowDraftWarning(item.PrescriptionOwnerUserRole);
                    }
                },
                vm =>
                {
                    if (!vm.RecallWasCancelled && vm.RecalledItem != null)
                    {
                        recalled.Add(vm.RecalledItem);
                    }
                    RecallNext(toRecall, recalled, callback, user, patient);
                });
        }
    }
}
