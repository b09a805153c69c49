/*
 * Tests the ErrorHandling exception filter by calling OnException on a hand-built
 * ExceptionContext, without a web server. Small subclasses of the HTTP base classes supply only
 * the members that the filter and route generation read. Handle builds a context for Home/Index
 * with an ErrorController and returns it after the filter has run. Redirects are checked by
 * turning their route values into a path through the application's own registered routes.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using FM.Core.Exceptions;
using FM.WebReports;
using FM.WebReports.Controllers;
using FM.WebReports.Framework;
using Xunit;

namespace FM.Tests.WebReports
{
    public class ErrorHandlingTests
    {
        /// <summary>
        /// Clear does nothing and ApplyAppPathModifier returns the path unchanged; any member not
        /// overridden keeps the base class's throwing implementation, so a test fails if the filter
        /// reaches one.
        /// </summary>
        class Response : HttpResponseBase
        {
            public override void Clear() { }
            public override string ApplyAppPathModifier(string virtualPath) { return virtualPath; }
        }

        /// <summary>
        /// The request is fixed at the application root and ~/Home/Index, the values that route
        /// generation reads.
        /// </summary>
        class Request : HttpRequestBase
        {
            public override string ApplicationPath { get { return "/"; } }
            public override string AppRelativeCurrentExecutionFilePath { get { return "~/Home/Index"; } }
            public override string PathInfo { get { return ""; } }
        }

        class Context : HttpContextBase
        {
            readonly HttpResponseBase response = new Response();
            readonly HttpRequestBase request = new Request();
            public override HttpResponseBase Response { get { return response; } }
            public override HttpRequestBase Request { get { return request; } }
        }

        /// <summary>
        /// alreadyHandled marks the exception as handled before the filter runs, as if another
        /// filter had dealt with it.
        /// </summary>
        static ExceptionContext Handle(Exception exception, bool alreadyHandled = false)
        {
            var routeData = new RouteData();
            routeData.Values["controller"] = "Home";
            routeData.Values["action"] = "Index";
            var context = new ExceptionContext(new ControllerContext(new Context(), routeData, new ErrorController()), exception) { ExceptionHandled = alreadyHandled };
            new ErrorHandling().OnException(context);
            return context;
        }

        [Fact]
        public void DatabaseFault_AndUnauthorizedAccess_RedirectToTheirErrorPages()
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var current = new RouteData();
            current.Values["controller"] = "Home";
            current.Values["action"] = "Index";
            var requestContext = new RequestContext(new Context(), current);

            var db = Handle(new DatabaseFaultException("down"));
            Assert.True(db.ExceptionHandled);
            // Route generation through the registered routes turns the redirect's route values
            // into a virtual path.
            var dbPath = routes.GetVirtualPath(requestContext, ((RedirectToRouteResult)db.Result).RouteValues).VirtualPath;
            // The leading slash and any query string are cut off, so only the route path is
            // compared.
            Assert.Equal("Error/Db", dbPath.TrimStart('/').Split('?')[0]);

            var access = Handle(new UnauthorizedAccessException());
            var accessPath = routes.GetVirtualPath(requestContext, ((RedirectToRouteResult)access.Result).RouteValues).VirtualPath;
            Assert.Equal("Error/AccessFailed", accessPath.TrimStart('/').Split('?')[0]);
        }

        [Fact]
        public void OtherExceptions_ShowTheErrorPartial_UnlessAlreadyHandled()
        {
            var context = Handle(new InvalidOperationException("x"));
            var partial = Assert.IsType<PartialViewResult>(context.Result);
            Assert.Equal("ErrorView", partial.ViewName);
            // The error model takes its controller name from the route data that Handle set.
            Assert.Equal("Home", ((HandleErrorInfo)partial.ViewData.Model).ControllerName);

            // An exception already marked handled is left alone: the result stays the context's
            // default, EmptyResult.
            Assert.IsType<EmptyResult>(Handle(new InvalidOperationException("x"), alreadyHandled: true).Result);
        }
    }
}
