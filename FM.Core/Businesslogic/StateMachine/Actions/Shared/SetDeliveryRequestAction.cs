using System;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// A delivery request (EkspAnm in the M1, with the delivering pharmacy/agent) set on or removed
    /// from a prescription that is not yet sent; the M1 is stored again.
    /// </summary>
    public class SetDeliveryRequestAction : ISetDeliveryRequestAction
    {
        private readonly IVibItemRepository vibItemRepository;

        public SetDeliveryRequestAction(IVibItemRepository vibItemRepository)
        {
            this.vibItemRepository = vibItemRepository;
        }

        public void SetDeliveryRequest(VibItem item, EkspAnm ekspAnm, Guid? deliveryAgentId)
        {
            Store(item, ekspAnm, deliveryAgentId);
        }

        public void RemoveDeliveryRequest(VibItem item)
        {
            Store(item, null, null);
        }

        private void Store(VibItem item, EkspAnm ekspAnm, Guid? deliveryAgentId)
        {
            var m1 = item.M1ConvertedClone;
            m1.FindSingleDocument<FM.Common.DataModel.M1.V2013_10_08.Resept>().EkspAnm = ekspAnm;
            item.UpdateM1(m1);
            item.DeliveryAgentId = deliveryAgentId;
            vibItemRepository.Update(item, VibItemUpdateFlags.PersistM1Document);
        }
    }
}
