using System.Web.Mvc;

namespace VALMEBEX.WebReports.Controllers
{
    public class ErrorController : Controller
    {
        public ViewResult Index() => View("ErrorView");
        public ActionResult Db() => View();
        public ActionResult AccessFailed() => View();
    }
}
