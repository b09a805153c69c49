/*
 * Gives Razor views access to the shared translation object through Html.Translation().
 */
using System.Web.Mvc;
using FM.Common.Framework.I18N;

namespace FM.WebReports.Framework
{
    public static class HtmlHelpers
    {
        public static I18NProperties Translation(this HtmlHelper helper)
        {
            return I18NProperties.Instance;
        }
    }
}
