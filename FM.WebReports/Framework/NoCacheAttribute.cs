/*
 * Action filter that sets response cache headers just before a result runs, so browsers and
 * proxies neither store nor reuse the page.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace FM.WebReports.Framework
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class NoCacheAttribute : ActionFilterAttribute
    {
        public override void OnResultExecuting(ResultExecutingContext filterContext)
        {
            // Expiry now, no-cache, no-store and revalidation for all caches work together;
            // SetValidUntilExpires(false) makes the output cache honour client Cache-Control
            // headers.
            filterContext.HttpContext.Response.Cache.SetExpires(DateTime.UtcNow);
            filterContext.HttpContext.Response.Cache.SetValidUntilExpires(false);
            filterContext.HttpContext.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            filterContext.HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            filterContext.HttpContext.Response.Cache.SetNoStore();

            base.OnResultExecuting(filterContext);
        }
    }
}
