using System;
using System.Web;
using System.Web.Mvc;
using FM.Common.Framework.I18N;

namespace FM.WebReports.Framework.Authorization
{
    /// <summary>
    /// Lets in a user who may see at least one institution. Others get an
    /// UnauthorizedAccessException, which ErrorHandling turns into the AccessFailed page.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AuthorizeForAnyInstitutionAttribute : AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            var access = DependencyResolver.Current.GetService<IUserInstitutionAccess>();
            return access.HasAccessToAnyInstitution(httpContext.User.Identity.Name);
        }

        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {
            throw new UnauthorizedAccessException(I18NProperties.Instance.WebReportsAccessFailedException);
        }
    }

    /// <summary>
    /// Lets in a user who may see the institution the request names in institutionHerId.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AuthorizeForSingleInstitutionAttribute : AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            var access = DependencyResolver.Current.GetService<IUserInstitutionAccess>();
            return access.HasAccessToInstitution(httpContext.User.Identity.Name, httpContext.Request["institutionHerId"]);
        }

        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {
            throw new UnauthorizedAccessException(I18NProperties.Instance.WebReportsAccessFailedException);
        }
    }
}
