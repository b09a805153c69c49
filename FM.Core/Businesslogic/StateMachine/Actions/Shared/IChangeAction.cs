/*
 * Declares one void call taking a VibItem, BasePrescriptionData and an IPrescribableObject.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IChangeAction
    {
        void  Change(VibItem item, BasePrescriptionData vibItemData, IPrescribableObject prescribableObject);
    }
}
