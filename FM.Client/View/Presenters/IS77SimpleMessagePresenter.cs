/*
 * Declares showing a simple message within a context, either from a MsgHead already at hand or by
 * VibItem id.
 */
using System;
using FM.Client.Framework;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.View.Presenters
{
    public interface IS77SimpleMessagePresenter
    {
        void ShowMessage(IContext context, MsgHead msgHead);
        void ShowMessage(IContext context, Guid vibItemId);
    }
}
