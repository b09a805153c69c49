/*
 * Declares a single silent signing call for a MsgHead document, which returns nothing.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.SmartCard
{
    public interface ISignOnlyIfSmartCardAndPinAreCached
    {
        void SilentSign(MsgHead document);
    }
}
