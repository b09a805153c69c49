using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The reply of the prescription intermediary: a message (MsgHead) or an application receipt (AppRec); the
    /// other one is null.
    /// </summary>
    public class MsgHeadOrAppRec
    {
        public MsgHeadOrAppRec(MsgHead msgHead, AppRec appRec)
        {
            MsgHead = msgHead;
            AppRec = appRec;
        }

        public MsgHead MsgHead { get; private set; }

        public AppRec AppRec { get; private set; }
    }
}
