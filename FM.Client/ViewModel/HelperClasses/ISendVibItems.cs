/*
 * Sends a VibItem as an M1 or M5 message within a context, with a separate resend method for each.
 * All four return a VibItemInfoBase.
 */
using FM.Client.Framework;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface ISendVibItems
    {
        /// <summary>
        /// Send and ReSend share one signature, so choosing a first send or a resend is up to the
        /// caller.
        /// </summary>
        FM.Common.ClientServerApi.VibItemInfoBase SendM1(FM.Common.DataModel.VibItem vibItem, IContext context);
        FM.Common.ClientServerApi.VibItemInfoBase ReSendM1(FM.Common.DataModel.VibItem vibItem, IContext context);
        FM.Common.ClientServerApi.VibItemInfoBase SendM5(FM.Common.DataModel.VibItem vibItem, IContext context);
        FM.Common.ClientServerApi.VibItemInfoBase ReSendM5(FM.Common.DataModel.VibItem vibItem, IContext context);
    }
}
