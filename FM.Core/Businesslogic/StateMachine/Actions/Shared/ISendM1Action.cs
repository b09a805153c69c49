/*
 * Declares SendM1; errorsToIgnore is optional and defaults to null when omitted.
 */
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface ISendM1Action
    {
        void SendM1(VibItem item, bool persistM1, IList<CodedValue> errorsToIgnore = null);
    }
}
