/*
 * Exception filter that chooses a response by exception type. DatabaseFaultException and
 * UnauthorizedAccessException become redirects that carry a marker route value. Any other
 * exception renders the ErrorView partial with a HandleErrorInfo model. The two redirect cases
 * clear the buffered response and mark the exception handled. The general case does nothing when
 * the exception is already marked handled.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using FM.Core.Exceptions;

namespace FM.WebReports.Framework
{
    public class ErrorHandling : HandleErrorAttribute
    {
        public override void OnException(ExceptionContext filterContext)
        {
            var databaseException = filterContext.Exception as DatabaseFaultException;
            if (databaseException != null)
            {
                DisplayDbError(filterContext);
                return;
            }

            var unauthorizedAccessException = filterContext.Exception as UnauthorizedAccessException;
            if (unauthorizedAccessException != null)
            {
                DisplayUnauthorizedAccessError(filterContext);
                return;
            }

            DisplayGeneralError(filterContext);
        }


        private void DisplayUnauthorizedAccessError(ExceptionContext filterContext)
        {
            // Redirects to a route URL built with AccessFailed=Error added to the route values.
            // Response.Clear discards any output the failed action had already written.
            filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { AccessFailed = "Error" }));
            filterContext.ExceptionHandled = true;
            filterContext.HttpContext.Response.Clear();
        }

        private void DisplayDbError(ExceptionContext filterContext)
        {
            // Same pattern as the access case, with Db=Error as the marker route value.
            filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { Db = "Error" }));
            filterContext.ExceptionHandled = true;
            filterContext.HttpContext.Response.Clear();
        }

        private void DisplayGeneralError(ExceptionContext filterContext)
        {
            // A result set by an earlier filter is left in place.
            if (filterContext.ExceptionHandled)
            {
                return;
            }
            
            // Controller and action names come from route data and feed the HandleErrorInfo model
            // that ErrorView displays.
            var controllerName = (string)filterContext.RouteData.Values["controller"];
            var actionName = (string)filterContext.RouteData.Values["action"];
            var model = new HandleErrorInfo(filterContext.Exception, controllerName, actionName);
            // Renders only the ErrorView partial, without a layout page, and passes on the failing
            // controller's TempData.
            filterContext.Result = new PartialViewResult
            {
                ViewName = "ErrorView",
                ViewData = new ViewDataDictionary<HandleErrorInfo>(model),
                TempData = filterContext.Controller.TempData
            };
            filterContext.ExceptionHandled = true;
        }
    }
}
