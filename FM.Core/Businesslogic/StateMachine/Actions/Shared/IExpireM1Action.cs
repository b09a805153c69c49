/*
 * Declares one void operation, ExpireM1, that takes a single VibItem.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IExpireM1Action
    {
        void ExpireM1(VibItem item);
    }
}
