/*
 * Declares Remove, which takes a VibItem and returns a VibItem.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IRemoveAction
    {
        VibItem Remove(VibItem vibItem);
    }
}
