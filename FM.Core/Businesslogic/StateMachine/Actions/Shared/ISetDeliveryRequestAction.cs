/*
 * SetDeliveryRequest takes an EkspAnm and a nullable agent id, while RemoveDeliveryRequest takes
 * only the VibItem.
 */
using System;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface ISetDeliveryRequestAction
    {
        void SetDeliveryRequest(VibItem item, EkspAnm ekspAnm, Guid? deliveryAgentId);
        void RemoveDeliveryRequest(VibItem item);
    }
}
