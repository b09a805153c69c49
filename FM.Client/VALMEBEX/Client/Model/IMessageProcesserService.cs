/*
 * Client contract for reprocessing an item's M8 message against another item, delivering two item
 * infos via callback.
 */
using System;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.ClientServerApi;
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace VALMEBEX.Client.Model
{
    public interface IMessageProcesserService
    {
        void ReProcessM8Message(Guid vibItemIdWithM8, Guid attachToVibItemId, Action<IResult<Tuple<VibItemInfoBase, VibItemInfoBase>>> callback);
    }
}
