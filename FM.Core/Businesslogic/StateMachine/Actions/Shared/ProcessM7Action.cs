using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// Keeps the M7 (the register's notice that the prescription was recalled) on the item, dated
    /// when the message was made. The state change to RecalledRf is the action set's.
    /// </summary>
    public class ProcessM7Action : IProcessM7Action
    {
        private readonly IClock clock;

        public ProcessM7Action(IClock clock)
        {
            this.clock = clock;
        }

        public void ProcessM7(MsgHead message, VibItem vibItem)
        {
            vibItem.M7Item = new M7Item
            {
                MsgHead = message,
                Date = message?.MsgInfo?.GenDate ?? clock.Now
            };
        }
    }
}
