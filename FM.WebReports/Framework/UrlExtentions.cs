/*
 * Builds the application-relative URL of the logo image named in configuration, resolving the
 * configuration from the container on every call.
 */
using System.Web.Mvc;
using StructureMap;

namespace FM.WebReports.Framework
{
    public static class UrlExtentions
    {
        public static string GetLogoLocation(this UrlHelper urlHelper)
        {
            var localConfiguration = ObjectFactory.GetInstance<ILocalConfiguration>();
            string path = "~/Content/Images/";
            path += localConfiguration.LogoName;
            return urlHelper.Content(path);
        }
    }
}
