/*
 * Validates MsgHead messages, either returning a flag with a message text or asserting, plus a
 * separate signature assertion.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;

namespace FM.Core.Businesslogic.Resept
{
    public interface IMsgHeadValidator
    {
        Tuple<bool, string> IsValid(MsgHead msgHead);
        void AssertIsValid(MsgHead msgHead);
        void AssertSignature(MsgHead msgHead);
    }
}
