/*
 * Declares one void operation, ExpireM5, that takes a single VibItem.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IExpireM5Action
    {
        void ExpireM5(VibItem item);
    }
}
