/*
 * Declares an OnClose callback given a context and an action that prevents closing, plus an
 * integer Priority.
 */
using System;
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public interface IWantToBeNotifiedWhenMainViewIsClosing
    {
        int Priority { get; }
        void OnClose(IContext context, Action preventMainViewFromClosing);
    }
}
