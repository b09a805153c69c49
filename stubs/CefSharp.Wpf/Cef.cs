// Stand-in for an outside library (CefSharp): no Chromium engine; it keeps the state its callers read.
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>Global browser-engine state: initialised once per process.</summary>
    public static class Cef
    {
        private static readonly ICookieManager globalCookieManager = new CookieManager();

        public static bool IsInitialized { get; private set; }

        public static CefSettingsBase Settings { get; private set; }

        public static bool Initialize(CefSettingsBase settings)
        {
            if (IsInitialized)
            {
                return false;
            }

            Settings = settings;
            IsInitialized = true;
            return true;
        }

        /// <summary>The cookie store shared by all browsers; null before Initialize, as nothing holds cookies yet.</summary>
        public static ICookieManager GetGlobalCookieManager()
        {
            return IsInitialized ? globalCookieManager : null;
        }
    }

    public class CefSettingsBase
    {
        public string CachePath { get; set; }
        public string Locale { get; set; } = "en-US";
    }

    public interface ICookieManager
    {
        bool SetCookie(string url, string name, string value);
        int CookieCount { get; }
        bool DeleteCookies(string url = null, string name = null);
    }

    internal class CookieManager : ICookieManager
    {
        private readonly List<KeyValuePair<string, KeyValuePair<string, string>>> cookies = new List<KeyValuePair<string, KeyValuePair<string, string>>>();

        public int CookieCount
        {
            get { lock (cookies) { return cookies.Count; } }
        }

        public bool SetCookie(string url, string name, string value)
        {
            lock (cookies)
            {
                cookies.RemoveAll(c => c.Key == url && c.Value.Key == name);
                cookies.Add(new KeyValuePair<string, KeyValuePair<string, string>>(url, new KeyValuePair<string, string>(name, value)));
            }
            return true;
        }

        /// <summary>Deletes the cookies matching url and name; null matches all.</summary>
        public bool DeleteCookies(string url = null, string name = null)
        {
            lock (cookies)
            {
                cookies.RemoveAll(c => (url == null || c.Key == url) && (name == null || c.Value.Key == name));
            }
            return true;
        }
    }
}
