/*
 * Registers two global exception filters for every MVC action: the stock HandleErrorAttribute and
 * the application's own ErrorHandling.
 */
using System.Web.Mvc;
using FM.WebReports.Framework;

namespace FM.WebReports
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
            filters.Add(new ErrorHandling());
        }
    }
}
