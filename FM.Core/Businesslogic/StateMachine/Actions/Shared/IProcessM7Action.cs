/*
 * Declares one void call taking a MsgHead and a VibItem.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IProcessM7Action
    {
        void ProcessM7(MsgHead message, VibItem vibItem);
    }
}
