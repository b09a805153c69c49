/*
 * Declares SetToPrinted, a void call taking a single VibItem.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface ISetToPrintedAction
    {
        void SetToPrinted(VibItem item);
    }
}
