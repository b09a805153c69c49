/*
 * Declares SendM5, which takes a VibItem and a persistM5 flag.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface ISendM5Action
    {
        void SendM5(VibItem item, bool persistM5);
    }
}
