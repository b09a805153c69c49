/*
 * Three actions that only render error views; Index renders the view named ErrorView.
 */
using System.Web.Mvc;

namespace FM.WebReports.Controllers
{
    public class ErrorController : Controller
    {
        public ViewResult Index() => View("ErrorView");
        public ActionResult Db() => View();
        public ActionResult AccessFailed() => View();
    }
}
