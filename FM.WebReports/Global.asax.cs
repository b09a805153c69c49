using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using FM.WebReports.Framework;

namespace FM.WebReports
{
    /// <summary>
    /// The web reports' application: routes, global filters, localized metadata and the container.
    /// The databases are initialized by the controllers' DbAccess filter on the first request.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // ErrorHandling redirects with the route values { Db = "Error" } and
            // { AccessFailed = "Error" }; these routes turn them into the error pages' URLs. The
            // constraint keeps them out of every other URL.
            routes.MapRoute("DbError", "Error/Db", new { controller = "Error", action = "Db" }, new { Db = "Error" });
            routes.MapRoute("AccessFailedError", "Error/AccessFailed", new { controller = "Error", action = "AccessFailed" }, new { AccessFailed = "Error" });

            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }

        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
            ModelMetadataProviders.Current = new MyLocalizationProvider();
            Bootstrap.InitializeStructureMap();
        }
    }
}
