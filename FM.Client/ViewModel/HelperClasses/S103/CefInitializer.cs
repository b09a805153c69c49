/*
 * Initializes the embedded Chromium runtime once per process and deletes its global cookies when
 * asked to or when the user and ward differ from the last recorded login, then records the new
 * pair.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using CefSharp;
using CefSharp.Wpf;

namespace FM.Client.ViewModel.HelperClasses.S103
{
    public class CefInitializer : ICefInitializer
    {
        readonly ILastLoggedInUser lastLoggedInUser;
        public CefInitializer(ILastLoggedInUser lastLoggedInUser)
        {
            this.lastLoggedInUser = lastLoggedInUser;
        }
        public void InitializeCef(Guid userId, string wardId, bool clearData)
        {
            if (!Cef.IsInitialized)
            {
                Cef.Initialize(new CefSettings());
            }

            if (clearData || !lastLoggedInUser.IsEqualToUser(userId, wardId))
            {
                Cef.GetGlobalCookieManager()
                    ?.DeleteCookies();

                lastLoggedInUser.UpdateLastLoggedInUser(userId, wardId);
            }
        }
    }
}
